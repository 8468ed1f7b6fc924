using UnityEngine;
using Xunit;

public class PartsTests : Game
{
	static void Finish ()
	{
		Engine.Touch (Scenes.boat.gameObject, Scenes.finish.gameObject);
		Frames (1);
	}

	[Fact]
	public void CoinsCountTenEachAndSpinAboutWorldUp ()
	{
		Load (2);
		Scenes.coin.transform.Rotate (new Vector3 (30, 0, 0));
		Frames (60);
		Assert.Equal (30, Scenes.coin.transform.eulerAngles.x, 2);
		Assert.Equal (40, Scenes.coin.transform.eulerAngles.y, 2);
		Engine.Touch (Scenes.boat.gameObject, Scenes.coin);
		Frames (1);
		Assert.False (Scenes.coin);
		Assert.Equal ("10", Scenes.coins.cointxt.text);
	}

	[Fact]
	public void CheckpointsCountOnceEachAndStartZeroesTheCount ()
	{
		PlayerPrefs.SetInt ("cpcounter", 7);
		Load (4);
		Assert.Equal (0, PlayerPrefs.GetInt ("cpcounter"));
		Assert.False (Scenes.counter.az1.activeSelf);
		Engine.Touch (Scenes.boat.gameObject, Scenes.checkpoints[0]);
		Engine.Touch (Scenes.boat.gameObject, Scenes.hazard);
		Assert.Equal (1, PlayerPrefs.GetInt ("cpcounter"));
		Assert.False (Scenes.checkpoints[0]);
	}

	[Fact]
	public void FinishCompletesSceneTwoOnTouchAndLaterScenesWithEnoughCheckpoints ()
	{
		Load (2);
		Finish ();
		Assert.True (Scenes.finish.Levelcomplete.activeSelf);
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (1, PlayerPrefs.GetInt ("lvl"));
		Application.LoadLevel (3);
		Frames (2);
		foreach (GameObject checkpoint in Scenes.checkpoints)
			Engine.Touch (Scenes.boat.gameObject, checkpoint);
		PlayerPrefs.SetInt ("sound", 1);
		Finish ();
		Assert.True (Scenes.finish.Levelcomplete.activeSelf);
		Assert.Equal (2, PlayerPrefs.GetInt ("lvl"));
		Assert.True (AudioListener.pause);
	}

	[Fact]
	public void TooFewCheckpointsCompleteNothingAndTheTouchIsSpent ()
	{
		Load (4);
		Engine.Touch (Scenes.boat.gameObject, Scenes.checkpoints[0]);
		Engine.Touch (Scenes.boat.gameObject, Scenes.checkpoints[1]);
		Finish ();
		Assert.False (Scenes.finish.Levelcomplete.activeSelf);
		Engine.Touch (Scenes.boat.gameObject, Scenes.checkpoints[2]);
		Frames (1);
		Assert.False (Scenes.finish.Levelcomplete.activeSelf);
		Finish ();
		Assert.True (Scenes.finish.Levelcomplete.activeSelf);
		Assert.Equal (3, PlayerPrefs.GetInt ("lvl"));
	}

	[Fact]
	public void TimerReadsZeroColonAboveNineThenOneDigitAndFreezesAtZero ()
	{
		Load (2);
		Scenes.timer.Seconds = 12;
		Engine.Step (1);
		Assert.Equal ("00:11", Scenes.timer.text.text);
		Engine.Step (3);
		Assert.Equal ("08", Scenes.timer.text.text);
		Engine.Step (8);
		Engine.Step (1);
		Assert.Equal (0, Time.timeScale);
		Assert.True (Scenes.timer.Timeout.activeSelf);
		Assert.False (Scenes.timer.garhe.activeSelf);
		Engine.Step (1);
		Assert.Equal ("00", Scenes.timer.text.text);
		Assert.Equal (0, Scenes.timer.Seconds);
	}

	[Fact]
	public void CameraSettlesBehindTheBoatAlongItsHeadingAndStaysPutWithoutATarget ()
	{
		Load (2);
		Transform boat = Scenes.boat.transform, camera = Scenes.follow.transform;
		boat.Rotate (new Vector3 (0, 90, 0));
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
