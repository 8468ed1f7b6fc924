/*
 * Drives the splash and menu scenes through Game.Load and stepped frames. It checks what the
 * player sees and what follows: panels shown or hidden, level buttons unlocked, scenes loaded, the
 * quit flag and the mute. Every test registers the scenes afresh on an engine the Game constructor
 * has reset.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Game
{
	/// <summary>
	/// Button index 0 is level 3.
	/// </summary>
	static bool Unlocked (int button)
	{
		return Scenes.menu.lvlbtns[button].GetComponent<Button> ().interactable;
	}

	[Fact]
	public void SplashLoadsTheMenuAfterSixSecondsOfScaledTime ()
	{
		// A zero time scale before the load checks that the splash sets it back to 1.
		Time.timeScale = 0;
		Load (0);
		Assert.Equal (1, Time.timeScale);
		// 355 frames are about 5.92 s and the splash is still up; ten more reach about 6.08 s.
		Frames (355);
		Assert.Equal (0, Application.loadedLevel);
		Frames (10);
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void PlayAndBackSwapHudAndLevelPanelAndNextOpensThePanelOnce ()
	{
		superboatmove.levlshow = true;
		Load (1);
		Assert.True (Scenes.menu.levelspanel.activeSelf);
		Scenes.menu.back ();
		Assert.False (Scenes.menu.levelspanel.activeSelf);
		Assert.True (Scenes.menu.hud.activeSelf);
		Scenes.menu.play ();
		Assert.True (Scenes.menu.levelspanel.activeSelf);
		Assert.False (Scenes.menu.hud.activeSelf);
		// The second load finds the flag already spent, so no level panel opens.
		Application.LoadLevel (1);
		Frames (2);
		Assert.False (Scenes.menu.levelspanel.activeSelf);
	}

	[Fact]
	public void LevelSelectionLoadsTheLevelWhileTheLoadingPanelShows ()
	{
		Load (1);
		Scenes.menu.levelselection (3);
		Assert.True (Scenes.menu.loading.activeSelf);
		// One frame is enough, as the load runs at the end of the Step.
		Frames (1);
		Assert.Equal (3, Application.loadedLevel);
	}

	[Fact]
	public void LvlUnlocksTheFirstButtonsEveryFrame ()
	{
		Load (1);
		Assert.False (Unlocked (0));
		// lvl 2 unlocks the first two buttons and no more. The saved value is read again on later
		// frames, so 14 then unlocks the last button.
		PlayerPrefs.SetInt ("lvl", 2);
		Frames (1);
		Assert.True (Unlocked (1));
		Assert.False (Unlocked (2));
		PlayerPrefs.SetInt ("lvl", 14);
		Frames (1);
		Assert.True (Unlocked (13));
	}

	[Fact]
	public void QuitPanelOpensAndClosesAndYesQuits ()
	{
		Load (1);
		Scenes.menu.quit ();
		Assert.True (Scenes.menu.quitpanel.activeSelf);
		Assert.False (Scenes.menu.hud.activeSelf);
		Scenes.menu.no ();
		Assert.False (Scenes.menu.quitpanel.activeSelf);
		Assert.True (Scenes.menu.hud.activeSelf);
		Scenes.menu.yes ();
		Assert.True (Engine.quit);
	}

	[Fact]
	public void EscapeOpensTheQuitPanelAndASecondEscapeClosesIt ()
	{
		Load (1);
		Engine.Press (KeyCode.Escape);
		Frames (2);
		Assert.True (Scenes.menu.quitpanel.activeSelf);
		Engine.Press (KeyCode.Escape);
		Frames (1);
		Assert.False (Scenes.menu.quitpanel.activeSelf);
		Assert.True (Scenes.menu.hud.activeSelf);
	}

	[Fact]
	public void SoundButtonsStoreTheKeyThatPausesAudioAndSwapsTheIcons ()
	{
		Load (1);
		Scenes.menu.soundonn ();
		// The mute is read only after a frame.
		Frames (1);
		Assert.True (AudioListener.pause);
		Assert.True (Scenes.menu.soundoff.activeSelf);
		Assert.False (Scenes.menu.soundon.activeSelf);
		Scenes.menu.soundofff ();
		Frames (1);
		Assert.False (AudioListener.pause);
		Assert.True (Scenes.menu.soundon.activeSelf);
		Assert.False (Scenes.menu.soundoff.activeSelf);
	}
}
