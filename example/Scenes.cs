// The game's scenes by build index, as the engine's editor would hold them: each builds its objects
// from the game's scripts, with their fields set, and keeps them here for the player's taps.
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// Each field points at the current scene's objects. A load destroys the old objects first, so
	/// after a scene change the old references test false until a build replaces them.
	/// </summary>
	public static Mainmenue menu;
	public static superboatmove boat;
	public static coingetting coins;
	public static camsmothfollow follow;
	public static TimerrCountDown timer;
	public static Score score;
	public static collision counter;
	public static gameover finish;
	public static cubeupanddown block;
	public static GameObject water, coin, hazard;
	public static GameObject[] checkpoints;

	/// <summary>
	/// Build indexes follow the order of these calls: 0 splash, 1 Menu, 2 boat race, then 3 to 16.
	/// That gives seventeen scenes, and LoadLevel(int) picks among them by that index.
	/// </summary>
	public static void Register ()
	{
		Engine.AddScene ("splash", Splash);
		Engine.AddScene ("Menu", Menu);
		Engine.AddScene ("boat race", Race);
		// Levels 3 to 16 share Race and differ only by how many checkpoints it makes from the
		// loaded index.
		for (int level = 3; level <= 16; level++)
			Engine.AddScene ("level " + level, Race);
	}

	static GameObject Panel (string name, bool active)
	{
		GameObject panel = new GameObject (name);
		panel.SetActive (active);
		return panel;
	}

	static Text Label (string name)
	{
		return new GameObject (name).AddComponent<Text> ();
	}

	static void Splash ()
	{
		new GameObject ("splash").AddComponent<loadscript> ();
	}

	static void Menu ()
	{
		menu = new GameObject ("menu").AddComponent<Mainmenue> ();
		menu.hud = Panel ("hud", true);
		menu.quitpanel = Panel ("quit panel", false);
		menu.levelspanel = Panel ("level panel", false);
		menu.loading = Panel ("loading", false);
		// Fourteen buttons, with index i for level i + 3, all locked at build time.
		menu.lvlbtns = new GameObject[14];
		for (int i = 0; i < 14; i++) {
			menu.lvlbtns[i] = new GameObject ("level button " + (i + 3));
			menu.lvlbtns[i].AddComponent<Button> ().interactable = false;
		}
		menu.soundon = Panel ("sound on icon", true);
		menu.soundoff = Panel ("sound off icon", false);
	}

	// Scene n has n-1 checkpoints.
	static void Race ()
	{
		GameObject go = new GameObject ("boat");
		go.tag = "Player";
		// The three scripts sit on the one boat object. Collide sends OnCollisionEnter to every
		// MonoBehaviour there, so each Touch with the boat reaches all three.
		boat = go.AddComponent<superboatmove> ();
		coins = go.AddComponent<coingetting> ();
		counter = go.AddComponent<collision> ();
		GameObject main = new GameObject ("Main");
		boat.Main = main.AddComponent<Camera> ();
		// The follow script rides on the Main camera's object and is pointed at the boat's
		// transform.
		follow = main.AddComponent<camsmothfollow> ();
		follow.target = go.transform;
		boat.Camera1 = new GameObject ("Camera1").AddComponent<Camera> ();
		boat.boat = go;
		boat.pausepannal = Panel ("pause panel", false);
		boat.PauseButton = Panel ("pause button", true);
		boat.powerdown = Panel ("failed panel", true);
		boat.soundon = Panel ("sound on icon", true);
		boat.soundoff = Panel ("sound off icon", false);
		boat.helpbar = Panel ("help", false);
		boat.Envirnoment = Panel ("environment", false);
		boat.rbtn = Panel ("right button", true);
		boat.lbtn = Panel ("left button", true);
		boat.healthslider = new GameObject ("health").AddComponent<Slider> ();
		// Full health; at five a hazard, as the tests count, nineteen hits bring it under 10.
		boat.healthslider.value = 100;
		coins.cointxt = Label ("coin text");
		counter.az1 = Panel ("az1", true);
		counter.text = Label ("checkpoint text");

		// The water, checkpoints and hazard carry no scripts. The boat's scripts can tell them
		// apart only by the name and tag of the GameObject in the Collision they receive.
		water = new GameObject ("water");
		// Step sets Application.loadedLevel to the new index before it calls the build. Scene 2
		// therefore gets 1 checkpoint, and scene 16 gets 15.
		checkpoints = new GameObject[Application.loadedLevel - 1];
		for (int i = 0; i < checkpoints.Length; i++) {
			checkpoints[i] = new GameObject ("checkpoint " + (i + 1));
			checkpoints[i].tag = "cp";
		}
		coin = new GameObject ("coin");
		coin.tag = "coins";
		// The coin is the only touch target with a script of its own, the one that spins it.
		coin.AddComponent<coinroatation> ();
		hazard = new GameObject ("hazard");
		hazard.tag = "powerdown";
		block = new GameObject ("block").AddComponent<cubeupanddown> ();
		// Raised to y 3, the height the block's motion starts from.
		block.transform.position = new Vector3 (0, 3, 40);

		timer = new GameObject ("timer").AddComponent<TimerrCountDown> ();
		timer.text = timer.gameObject.AddComponent<Text> ();
		timer.Seconds = 60;
		timer.Timeout = Panel ("time out panel", false);
		timer.garhe = Panel ("race panel", true);
		score = new GameObject ("score").AddComponent<Score> ();
		score.txt = Label ("score text");
		score.text = Label ("high score text");
		finish = new GameObject ("finish line").AddComponent<gameover> ();
		finish.Levelcomplete = Panel ("level complete panel", false);
	}
}
