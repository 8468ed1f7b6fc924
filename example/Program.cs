// The start: plays the engine's remaining part, as the scenes and a player would. It lists the
// scenes, steps frames at 60 a second, and says what the player taps, tilts and presses and what
// touches what. Each line gives values the scripts computed.
using System;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
	/// <summary>
	/// Each call is 1/60 s, so 60 calls are one second of scaled time at time scale 1, and no
	/// scaled time while the scale is 0.
	/// </summary>
	static void Frames (int count)
	{
		for (int i = 0; i < count; i++)
			Engine.Step (1f / 60);
	}

	static void Say (string format, params object[] args)
	{
		Console.WriteLine (format, args);
	}

	// The boat's speed in units a second, from how far it goes in the next frame.
	static double Speed (Transform boat)
	{
		Vector3 from = boat.position;
		// The y part is left out, so a jump or fall doesn't count as speed. One frame is 1/60 s,
		// so the distance is scaled by 60: 0.5 units in a frame reads as 30 u/s.
		Frames (1);
		Vector3 moved = boat.position - from;
		return Math.Sqrt (moved.x * moved.x + moved.z * moved.z) * 60;
	}

	/// <summary>
	/// Main is checked first; "none" means neither camera is enabled.
	/// </summary>
	static string View (superboatmove boat)
	{
		return boat.Main.enabled ? "Main" : boat.Camera1.enabled ? "Camera1" : "none";
	}

	static void Main ()
	{
		// The scenes must be listed before the first Step, since the load at the end of Step runs
		// the build stored at the new index.
		Scenes.Register ();
		Application.LoadLevel (0);
		// A zero-length frame builds the splash scene at its end; its scripts get Start on the
		// first counted frame.
		Engine.Step (0);
		int frames = 0;
		// Counts 1/60 s frames until the splash script loads another scene. frames/60 is the
		// seconds taken only while the time scale stays 1.
		for (; Application.loadedLevel == 0; frames++)
			Frames (1);
		Say ("splash: loadscript loaded scene {0} after {1:0.00} s, time scale {2}", Application.loadedLevel, frames / 60f, Time.timeScale);

		// The menu was built at the end of the last frame, so this frame runs its Start and first
		// Update before any button is used.
		Frames (1);
		Mainmenue menu = Scenes.menu;
		menu.soundonn ();
		// A frame is stepped before AudioListener.pause is read, as the sound tests do.
		Frames (1);
		Say ("menu sound off: muted {0}, sound-off icon {1}", AudioListener.pause, menu.soundoff.activeSelf);
		menu.soundofff ();
		Frames (1);
		Say ("  menu sound on: muted {0}, sound-on icon {1}", AudioListener.pause, menu.soundon.activeSelf);
		// The key counts only in the next Step, which clears the keys at its end, so each press
		// needs its own frame.
		Engine.Press (KeyCode.Escape);
		Frames (1);
		Say ("Escape: quit panel {0}, hud {1}", menu.quitpanel.activeSelf, menu.hud.activeSelf);
		Engine.Press (KeyCode.Escape);
		Frames (1);
		Say ("  Escape again: quit panel {0}, hud {1}", menu.quitpanel.activeSelf, menu.hud.activeSelf);
		Say ("rate us:");
		// The heading is printed first, so any console line rateus writes shows under it.
		menu.rateus ();
		menu.play ();
		Say ("play: hud {0}, level panel {1}", menu.hud.activeSelf, menu.levelspanel.activeSelf);
		menu.levelselection (3);
		Say ("level 3 picked: loading panel {0}", menu.loading.activeSelf);
		// One frame loads level 3 at its end, and the second runs the race scripts' Start and
		// first Update.
		Frames (2);

		superboatmove boat = Scenes.boat;
		Transform at = boat.transform;
		Say ("race scene {0} starts: view {1}, {2}, sleep timeout {3}, failed panel {4}, environment {5}, levlshow {6}",
			Application.loadedLevel, View (boat), Screen.orientation, Screen.sleepTimeout, boat.powerdown.activeSelf, boat.Envirnoment.activeSelf, superboatmove.levlshow);
		boat.raceenter ();
		// Held for 59 frames, then Speed steps the 60th, so the reading comes after one second of
		// holding.
		Frames (59);
		double top = Speed (at);
		boat.raceexit ();
		// Same count after the release, so the coasting reading is one second later.
		Frames (59);
		double coasting = Speed (at);
		boat.brkbtn ();
		Say ("drive: race held 1 s -> {0:0.0} u/s, coasting 1 s -> {1:0.0}, brake -> {2:0.0}; now {3:0.0} units along z", top, coasting, Speed (at), at.position.z);
		boat.rightenter ();
		Frames (60);
		boat.rightexit ();
		// eulerAngles.y comes back in 0 to 360, so a heading turned left past zero reads near 360,
		// not as a negative.
		double right = at.eulerAngles.y;
		boat.leftenter ();
		Frames (30);
		boat.leftexit ();
		double left = at.eulerAngles.y;
		boat.chngcntrl ();
		Input.acceleration = new Vector3 (0.3f, 0, 0);
		Frames (60);
		// Tilt is put back to zero so later frames in tilt mode don't keep turning the boat.
		Input.acceleration = new Vector3 ();
		Say ("steer: right 1 s -> heading {0:0.0}, left 0.5 s -> {1:0.0}; tilt control, turn buttons shown {2}; tilt 0.3 for 1 s -> {3:0.0}",
			right, left, boat.rbtn.activeSelf, at.eulerAngles.y);
		boat.jump ();
		Say ("jump: {0:0.00} units up, view {1}", at.position.y, View (boat));
		// Twenty frames, a third of a second, pass before the water touch.
		Frames (20);
		Engine.Touch (boat.gameObject, Scenes.water);
		Frames (1);
		Say ("  lands on the water: view {0}", View (boat));
		boat.pause ();
		Say ("pause: panel {0}, time scale {1}", boat.pausepannal.activeSelf, Time.timeScale);
		// At time scale 0 each of these frames has deltaTime 0, so the clock doesn't advance and
		// no Invoke comes due while paused.
		Frames (30);
		boat.resume ();
		boat.help ();
		Say ("  resume: panel {0}, time scale {1}; help shown {2}", boat.pausepannal.activeSelf, Time.timeScale, boat.helpbar.activeSelf);
		boat.soundonn ();
		Frames (1);
		Say ("race sound off: muted {0} on the next frame, sound-off icon {1}", AudioListener.pause, boat.soundoff.activeSelf);
		// Read before the touch, since the touch destroys the coin and it then tests false.
		double spin = Scenes.coin.transform.eulerAngles.y;
		Engine.Touch (boat.gameObject, Scenes.coin);
		Frames (1);
		Say ("coin (it had spun to {0:0} degrees): coin text {1}, coin removed {2}", spin, Scenes.coins.cointxt.text, !Scenes.coin);
		// Touch calls OnCollisionEnter at once, so the hazard's effect is read without a frame;
		// the tests put each hit at five, so 100 becomes 95 here.
		Engine.Touch (boat.gameObject, Scenes.hazard);
		Say ("hazard: health slider {0}, failed panel {1}", boat.healthslider.value, boat.powerdown.activeSelf);
		Say ("timer: {0}", Scenes.timer.text.text);
		Vector3 gap = Scenes.follow.transform.position - at.position;
		Say ("camera: {0:0.00} units behind the boat, {1:0.00} above", Math.Sqrt (gap.x * gap.x + gap.z * gap.z), gap.y);
		// Both start at 3, the block's starting height set in Scenes.Race. The 120 frames cover
		// two seconds of its motion.
		float low = 3, high = 3;
		for (int i = 0; i < 120; i++) {
			Frames (1);
			low = Math.Min (low, Scenes.block.transform.position.y);
			high = Math.Max (high, Scenes.block.transform.position.y);
		}
		Say ("block: from 3 down to {0:0.00} and up to {1:0.00}, now {2:0.00}", low, high, Scenes.block.transform.position.y);

		// Level 3 has two checkpoints. The touch takes effect at once, so no frame is needed
		// before reading cpcounter.
		Engine.Touch (boat.gameObject, Scenes.checkpoints[0]);
		Say ("checkpoint: cpcounter {0}, checkpoint removed {1}", PlayerPrefs.GetInt ("cpcounter"), !Scenes.checkpoints[0]);
		// With one of the two checkpoints the finish must not complete, so the finish is touched
		// again after the second checkpoint.
		Engine.Touch (boat.gameObject, Scenes.finish.gameObject);
		Frames (1);
		Say ("finish with 1 checkpoint: complete {0}", Scenes.finish.Levelcomplete.activeSelf);
		Engine.Touch (boat.gameObject, Scenes.checkpoints[1]);
		Engine.Touch (boat.gameObject, Scenes.finish.gameObject);
		Frames (1);
		Say ("  with 2: complete {0}, time scale {1}, lvl {2}", Scenes.finish.Levelcomplete.activeSelf, Time.timeScale, PlayerPrefs.GetInt ("lvl"));
		Scenes.score.highScore ();
		Say ("score {0}, high score saved {1}", Scenes.score.CurrentScore, PlayerPrefs.GetInt ("HighScore"));

		// Scene loads still happen at time scale 0, since the load at the end of Step doesn't
		// depend on deltaTime. The second frame runs the menu's Start.
		boat.Next ();
		Frames (2);
		// The menu scene was built anew and the old object destroyed, so the reference must be
		// fetched again.
		menu = Scenes.menu;
		string unlocked = "";
		// One character per button, "1" when interactable. With lvl 2 saved by the finish, the
		// tests expect "11000000000000".
		foreach (GameObject button in menu.lvlbtns)
			unlocked += button.GetComponent<Button> ().interactable ? "1" : "0";
		Say ("Next: scene {0}, level panel {1}, level buttons {2}, muted {3}", Application.loadedLevel, menu.levelspanel.activeSelf, unlocked, AudioListener.pause);
		// quit opens the quit panel, and yes sets Engine.quit, where the host stops.
		menu.quit ();
		menu.yes ();
		Say ("  quit: quit panel {0}; yes: quit {1}", menu.quitpanel.activeSelf, Engine.quit);
	}
}
