/*
 * Checks the boat's script in the race scenes: what its Start sets, driving and braking, turning
 * by buttons or tilt, hazards, the panel and scene buttons, jumping and sound. Speeds come from
 * one stepped frame, and headings come from the transform's Euler y. Each test sets the boat's
 * turn or the tilt first, then reads what a counted number of 1/60 s frames did.
 */
using UnityEngine;
using Xunit;

public class RaceTests : Game
{
	// Steps a frame and gives the boat's speed from how far it went along x.
	static double Speed ()
	{
		// Only x is measured, so tests that use this turn the boat to face +x first. A frame's
		// gain times 60 is units a second.
		float x = Scenes.boat.transform.position.x;
		Frames (1);
		return (Scenes.boat.transform.position.x - x) * 60;
	}

	static double Heading ()
	{
		return Scenes.boat.transform.eulerAngles.y;
	}

	[Fact]
	public void StartShowsTheMainCameraAndTheEnvironmentAndClearsLevlshow ()
	{
		// Both are set to other values before the load, so the test sees Start change them.
		superboatmove.levlshow = true;
		Screen.sleepTimeout = 0;
		Load (2);
		Assert.True (Scenes.boat.Main.enabled);
		Assert.False (Scenes.boat.Camera1.enabled);
		Assert.Equal (ScreenOrientation.LandscapeLeft, Screen.orientation);
		Assert.Equal (SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.False (Scenes.boat.powerdown.activeSelf);
		Assert.True (Scenes.boat.Envirnoment.activeSelf);
		Assert.False (superboatmove.levlshow);
	}

	[Fact]
	public void RaceAcceleratesToFiftySixThenCoastsAndBrakesAlongTheHeading ()
	{
		Load (2);
		// A 90 degree turn about up points forward along +x; z staying 0 later shows the motion
		// follows the heading.
		Scenes.boat.transform.Rotate (new Vector3 (0, 90, 0));
		Scenes.boat.raceenter ();
		// The first held frame gives 2 u/s, and the 28th gives 56, which the next frame keeps.
		Assert.Equal (2, Speed (), 2);
		Frames (26);
		Assert.Equal (56, Speed (), 2);
		Assert.Equal (56, Speed (), 2);
		Scenes.boat.raceexit ();
		// Once released, the next frame drops to 55.8, and after brkbtn the following one drops to
		// 54.6.
		Assert.Equal (55.8, Speed (), 2);
		Scenes.boat.brkbtn ();
		Assert.Equal (54.6, Speed (), 2);
		Assert.Equal (0, Scenes.boat.transform.position.z, 3);
	}

	[Fact]
	public void TurnButtonsTurnFortyDegreesASecondAndChngcntrlSwitchesToTilt ()
	{
		Load (2);
		Scenes.boat.rightenter ();
		Frames (60);
		Scenes.boat.rightexit ();
		Scenes.boat.leftenter ();
		Frames (30);
		Scenes.boat.leftexit ();
		Frames (1);
		// At forty degrees a second, 40 × 1 to the right, less 40 × 0.5 to the left, leaves 20.
		Assert.Equal (20, Heading (), 2);
		Scenes.boat.chngcntrl ();
		Input.acceleration = new Vector3 (0.5f, 0, 0);
		// In tilt mode, 0.5 of tilt for one second takes the heading from 20 to 70, and the turn
		// buttons hide.
		Frames (60);
		Assert.Equal (70, Heading (), 2);
		Assert.False (Scenes.boat.rbtn.activeSelf);
		Assert.False (Scenes.boat.lbtn.activeSelf);
		// Back on buttons, the tilt, still 0.5, turns nothing.
		Scenes.boat.chngcntrl ();
		Frames (1);
		Assert.Equal (70, Heading (), 2);
		Assert.True (Scenes.boat.rbtn.activeSelf);
	}

	[Fact]
	public void TiltInsideTheDeadZoneAndAChngeOtherThanZeroOrOneSteerNothing ()
	{
		PlayerPrefs.SetInt ("chnge", 1);
		Load (2);
		// chnge 1, set before the load, starts the race in tilt mode. 0.015 is inside the dead
		// zone, so the heading stays 0.
		Input.acceleration = new Vector3 (0.015f, 0, 0);
		Frames (60);
		Assert.Equal (0, Heading ());
		PlayerPrefs.SetInt ("chnge", 2);
		// chngcntrl leaves a value of 2 as it is, and at 2 even a 0.5 tilt steers nothing.
		Scenes.boat.chngcntrl ();
		Assert.Equal (2, PlayerPrefs.GetInt ("chnge"));
		Input.acceleration = new Vector3 (0.5f, 0, 0);
		Frames (60);
		Assert.Equal (0, Heading ());
		Assert.False (Scenes.boat.rbtn.activeSelf);
	}

	[Fact]
	public void EachHazardCostsFiveAndUnderTenTheRaceFails ()
	{
		Load (2);
		// 100 − 18 × 5 = 10, which is not yet a failure. The nineteenth hit leaves 5, under 10,
		// which shows the failed panel and stops time.
		for (int i = 0; i < 18; i++)
			Engine.Touch (Scenes.boat.gameObject, Scenes.hazard);
		Assert.Equal (10, Scenes.boat.healthslider.value);
		Assert.False (Scenes.boat.powerdown.activeSelf);
		Engine.Touch (Scenes.boat.gameObject, Scenes.hazard);
		Assert.Equal (5, Scenes.boat.healthslider.value);
		Assert.True (Scenes.boat.powerdown.activeSelf);
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void PanelButtonsFreezeOrShowAndSceneButtonsLoadTheirScenes ()
	{
		Load (3);
		Scenes.boat.pause ();
		Assert.True (Scenes.boat.pausepannal.activeSelf);
		Assert.Equal (0, Time.timeScale);
		Scenes.boat.resume ();
		Assert.False (Scenes.boat.pausepannal.activeSelf);
		Assert.Equal (1, Time.timeScale);
		Scenes.boat.help ();
		Assert.True (Scenes.boat.helpbar.activeSelf);
		superboatmove before = Scenes.boat;
		// restart reloads the same scene, with a new boat script.
		Scenes.boat.restart ();
		Frames (2);
		Assert.Equal (3, Application.loadedLevel);
		Assert.NotSame (before, Scenes.boat);
		Scenes.boat.pause ();
		// menu, from a paused race, leaves time running again.
		Scenes.boat.menu ();
		Frames (1);
		Assert.Equal (1, Application.loadedLevel);
		Assert.Equal (1, Time.timeScale);
		Application.LoadLevel (4);
		Frames (2);
		Scenes.boat.pause ();
		// play, from a paused level 4, loads scene 2 and restores the time scale.
		Scenes.boat.play ();
		Frames (2);
		Assert.Equal (2, Application.loadedLevel);
		Assert.Equal (1, Time.timeScale);
		// Next goes to the menu and opens its level panel.
		Scenes.boat.Next ();
		Frames (2);
		Assert.Equal (1, Application.loadedLevel);
		Assert.True (Scenes.menu.levelspanel.activeSelf);
	}

	[Fact]
	public void CoastingAndBrakingAtRestNeverMoveTheBoatBack ()
	{
		Load (2);
		Scenes.boat.raceenter ();
		Frames (1);
		Scenes.boat.raceexit ();
		Frames (20);
		// After 20 frames of coasting the boat is at rest, and 10 frames of braking must not move
		// it at all.
		Vector3 rest = Scenes.boat.transform.position;
		Scenes.boat.brkbtn ();
		Frames (10);
		Assert.Equal (rest, Scenes.boat.transform.position);
	}

	[Fact]
	public void JumpShowsCamera1UntilTheBoatTouchesDownAndThenItCanJumpAgain ()
	{
		// IsGrounded is static and outlives a test, so it is set here.
		superboatmove.IsGrounded = true;
		Load (2);
		Frames (1);
		Scenes.boat.jump ();
		float up = Scenes.boat.transform.position.y;
		Frames (1);
		Assert.True (Scenes.boat.Camera1.enabled);
		Assert.False (Scenes.boat.Main.enabled);
		Engine.Touch (Scenes.boat.gameObject, Scenes.water);
		Frames (1);
		Assert.True (Scenes.boat.Main.enabled);
		Assert.False (Scenes.boat.Camera1.enabled);
		// After the landing, a second jump raises the boat above the first jump's height.
		Scenes.boat.jump ();
		Assert.True (Scenes.boat.transform.position.y > up);
	}

	[Fact]
	public void RaceSoundButtonsStoreTheKeySoTheChoiceHolds ()
	{
		Load (2);
		// The race's sound buttons also store "sound": 1 for off, 0 for on.
		Scenes.boat.soundonn ();
		Frames (1);
		Assert.True (AudioListener.pause);
		Assert.Equal (1, PlayerPrefs.GetInt ("sound"));
		Scenes.boat.soundofff ();
		Frames (1);
		Assert.False (AudioListener.pause);
		Assert.Equal (0, PlayerPrefs.GetInt ("sound"));
	}
}
