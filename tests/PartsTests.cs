/*
 * Checks the race scene's smaller scripts: coins, checkpoints, the finish line, the countdown
 * timer, the score, the follow camera and the moving block. Tests load scene 2 or a later level
 * and touch objects through Engine.Touch. They step frames of chosen lengths, so the expected
 * positions and texts can be worked by hand.
 */
using UnityEngine;
using Xunit;

public class PartsTests : Game
{
	// Touches the first checkpoints, then the finish line, and steps the frame that checks it.
	static void Finish (int checkpoints)
	{
		// Checkpoints are touched in index order, from the first.
		for (int i = 0; i < checkpoints; i++)
			Engine.Touch (Scenes.boat.gameObject, Scenes.checkpoints[i]);
		Engine.Touch (Scenes.boat.gameObject, Scenes.finish.gameObject);
		Frames (1);
	}

	[Fact]
	public void CoinsCountTenEachAndSpinAboutWorldUp ()
	{
		Load (2);
		// Tilted 30 degrees about its own x first, so a spin about world up leaves x at 30 while y
		// grows.
		Scenes.coin.transform.Rotate (new Vector3 (30, 0, 0));
		Frames (60);
		Assert.Equal (30, Scenes.coin.transform.eulerAngles.x, 2);
		// 60 frames are one second, so the spin is 40 degrees a second.
		Assert.Equal (40, Scenes.coin.transform.eulerAngles.y, 2);
		Engine.Touch (Scenes.boat.gameObject, Scenes.coin);
		Frames (1);
		Assert.False (Scenes.coin);
		Assert.Equal ("10", Scenes.coins.cointxt.text);
	}

	[Fact]
	public void CheckpointsCountOnceEachAndStartZeroesTheCount ()
	{
		// Set before the load to show that the race's Start zeroes it.
		PlayerPrefs.SetInt ("cpcounter", 7);
		Load (4);
		Assert.Equal (0, PlayerPrefs.GetInt ("cpcounter"));
		Assert.False (Scenes.counter.az1.activeSelf);
		Engine.Touch (Scenes.boat.gameObject, Scenes.checkpoints[0]);
		// The hazard touch after the checkpoint leaves the count at 1.
		Engine.Touch (Scenes.boat.gameObject, Scenes.hazard);
		Assert.Equal (1, PlayerPrefs.GetInt ("cpcounter"));
		Assert.False (Scenes.checkpoints[0]);
	}

	[Fact]
	public void FinishCompletesSceneTwoOnTouchAndLaterScenesWithEnoughCheckpoints ()
	{
		Load (2);
		// Scene 2 completes with no checkpoints and saves lvl 1. In these tests, completing level
		// n saves n - 1.
		Finish (0);
		Assert.True (Scenes.finish.Levelcomplete.activeSelf);
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (1, PlayerPrefs.GetInt ("lvl"));
		Application.LoadLevel (3);
		Frames (2);
		// With the sound key at 1, the completion leaves audio paused.
		PlayerPrefs.SetInt ("sound", 1);
		Finish (2);
		Assert.True (Scenes.finish.Levelcomplete.activeSelf);
		Assert.Equal (2, PlayerPrefs.GetInt ("lvl"));
		Assert.True (AudioListener.pause);
	}

	[Fact]
	public void TooFewCheckpointsCompleteNothingAndTheTouchIsSpent ()
	{
		Load (4);
		// Level 4 has three checkpoints, so two are too few.
		Finish (2);
		Assert.False (Scenes.finish.Levelcomplete.activeSelf);
		// The third checkpoint alone doesn't complete the level; the earlier finish touch is
		// spent, and a new one is needed.
		Engine.Touch (Scenes.boat.gameObject, Scenes.checkpoints[2]);
		Frames (1);
		Assert.False (Scenes.finish.Levelcomplete.activeSelf);
		Finish (0);
		Assert.True (Scenes.finish.Levelcomplete.activeSelf);
		Assert.Equal (3, PlayerPrefs.GetInt ("lvl"));
	}

	[Fact]
	public void TheLastLevelCompletesWithFifteenCheckpoints ()
	{
		Load (16);
		Finish (15);
		Assert.True (Scenes.finish.Levelcomplete.activeSelf);
		Assert.Equal (15, PlayerPrefs.GetInt ("lvl"));
	}

	[Fact]
	public void ReplayingAnEarlierLevelNeverLowersLvl ()
	{
		// Finishing level 3 would save 2, but the stored 3 is kept.
		PlayerPrefs.SetInt ("lvl", 3);
		Load (3);
		Finish (2);
		Assert.True (Scenes.finish.Levelcomplete.activeSelf);
		Assert.Equal (3, PlayerPrefs.GetInt ("lvl"));
	}

	[Fact]
	public void TimerReadsZeroColonAboveNineThenOneDigitAndFreezesAtZero ()
	{
		Load (2);
		Scenes.timer.Seconds = 12;
		// Each Step(n) takes n seconds off. 12 − 1 = 11 reads "00:11", then 11 − 3 = 8 reads "08",
		// with no prefix once under ten.
		Engine.Step (1);
		Assert.Equal ("00:11", Scenes.timer.text.text);
		Engine.Step (3);
		Assert.Equal ("08", Scenes.timer.text.text);
		Engine.Step (8);
		// After the count reaches zero, the next second freezes time and swaps the race panel for
		// the time-out panel. A later Step at scale 0 passes no time, so the text stays "00".
		Engine.Step (1);
		Assert.Equal (0, Time.timeScale);
		Assert.True (Scenes.timer.Timeout.activeSelf);
		Assert.False (Scenes.timer.garhe.activeSelf);
		Engine.Step (1);
		Assert.Equal ("00", Scenes.timer.text.text);
		Assert.Equal (0, Scenes.timer.Seconds);
	}

	[Fact]
	public void ScoreTakesTheFrameCountOnceASecondAndHighScoreSavesANewBest ()
	{
		// The high score is a static field, which Engine.Reset leaves alone, so it is zeroed here.
		Score.highscore = 0;
		Load (2);
		for (int i = 0; i < 4; i++)
			Engine.Step (0.3f);
		Assert.Equal (0, Scenes.score.CurrentScore);
		Engine.Step (0.3f);
		Assert.Equal (5, Scenes.score.CurrentScore);
		Scenes.score.highScore ();
		Assert.Equal (5, PlayerPrefs.GetInt ("HighScore"));
	}

	[Fact]
	public void CameraSettlesBehindTheBoatAlongItsHeadingAndStaysPutWithoutATarget ()
	{
		Load (2);
		Transform boat = Scenes.boat.transform, camera = Scenes.follow.transform;
		// Turned to face +x, so behind the boat is −x.
		boat.Rotate (new Vector3 (0, 90, 0));
		// 600 frames, ten seconds, give the smoothing time to settle.
		Frames (600);
		Assert.Equal (-10, camera.position.x - boat.position.x, 2);
		Assert.Equal (5, camera.position.y - boat.position.y, 2);
		Assert.Equal (0, camera.position.z - boat.position.z, 2);
		Assert.Equal (90, camera.eulerAngles.y, 2);
		Scenes.follow.target = null;
		camera.position = new Vector3 (1, 2, 3);
		Frames (1);
		Assert.Equal (new Vector3 (1, 2, 3), camera.position);
	}

	[Fact]
	public void BlockGoesTwoUnitsDownAtTwoAndBackUpAtFive ()
	{
		Load (2);
		Transform block = Scenes.block.transform;
		// Down at 2 u/s and up at 5: 3 − 0.5×2 = 2, 2 − 0.5×2 = 1, then 1 + 0.2×5 = 2 and 2 +
		// 0.2×5 = 3, and 0.5 s down again gives 2.
		Engine.Step (0.5f);
		Assert.Equal (2, block.position.y);
		Engine.Step (0.5f);
		Assert.Equal (1, block.position.y);
		Engine.Step (0.2f);
		Assert.Equal (2, block.position.y);
		Engine.Step (0.2f);
		Assert.Equal (3, block.position.y);
		Engine.Step (0.5f);
		Assert.Equal (2, block.position.y);
	}
}
