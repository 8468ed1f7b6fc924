// A plain stand-in for the Unity engine: its own part of running the scripts (frames, Invoke,
// scenes, collisions, input) and the settings they touch. The host, the example or a test, drives
// it as a scene and a player would. There is no rendering, physics, sound or device.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		// Set by Application.Quit; the host stops there.
		public static bool quit;
		internal static List<GameObject> objects = new List<GameObject> ();
		internal static List<Invoked> invokes = new List<Invoked> ();
		internal static List<string> sceneNames = new List<string> ();
		static List<Action> sceneBuilds = new List<Action> ();
		internal static int next = -1;
		// Scaled seconds since the run began.
		internal static float clock;
		internal static List<KeyCode> keys = new List<KeyCode> ();

		internal class Invoked
		{
			public MonoBehaviour behaviour;
			public string method;
			public float at;
		}

		// Forgets the scenes, their objects and all the engine's settings.
		public static void Reset ()
		{
			Clear ();
			sceneNames.Clear ();
			sceneBuilds.Clear ();
			next = -1;
			keys.Clear ();
			quit = false;
			Time.timeScale = 1;
			PlayerPrefs.DeleteAll ();
			Application.loadedLevel = 0;
			AudioListener.pause = false;
			Input.acceleration = new Vector3 ();
		}

		// Lists a scene at the next build index; build creates its objects.
		public static void AddScene (string name, Action build)
		{
			sceneNames.Add (name);
			sceneBuilds.Add (build);
		}

		// The key is down for the next frame only.
		public static void Press (KeyCode key)
		{
			keys.Add (key);
		}

		// Two objects touch: the scripts on each are told of the other.
		public static void Touch (GameObject a, GameObject b)
		{
			Collide (a, b);
			Collide (b, a);
		}

		// One frame of the given length in seconds.
		public static void Step (float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			clock += Time.deltaTime;
			Each ("Start");
			Each ("Update");
			foreach (Invoked call in invokes.ToArray ()) {
				if (clock >= call.at) {
					invokes.Remove (call);
					if (call.behaviour)
						Send (call.behaviour, call.method);
				}
			}
			Each ("LateUpdate");
			Each ("OnGUI");
			keys.Clear ();
			if (next >= 0) {
				Clear ();
				Application.loadedLevel = next;
				next = -1;
				sceneBuilds[Application.loadedLevel] ();
			}
		}

		static void Clear ()
		{
			foreach (GameObject go in objects.ToArray ())
				Object.Destroy (go);
			invokes.Clear ();
		}

		// Start goes once to each script before its first Update; each step goes to the enabled
		// scripts on active objects.
		static void Each (string method)
		{
			foreach (GameObject go in objects.ToArray ()) {
				foreach (Component component in go.components.ToArray ()) {
					MonoBehaviour behaviour = component as MonoBehaviour;
					if (!behaviour || !behaviour.enabled || !go.activeSelf)
						continue;
					if (method == "Start") {
						if (behaviour.started)
							continue;
						behaviour.started = true;
					} else if (!behaviour.started)
						continue;
					Send (behaviour, method);
				}
			}
		}

		static void Collide (GameObject go, GameObject other)
		{
			foreach (Component component in go.components.ToArray ())
				if (component is MonoBehaviour)
					Send ((MonoBehaviour)component, "OnCollisionEnter", new Collision (other));
		}

		// The scripts' methods are mostly private, so they are found by name, as the engine does.
		static void Send (MonoBehaviour behaviour, string method, params object[] args)
		{
			MethodInfo info = behaviour.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (info != null)
				info.Invoke (behaviour, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		static Dictionary<string, int> values = new Dictionary<string, int> ();

		public static int GetInt (string key)
		{
			return GetInt (key, 0);
		}

		public static int GetInt (string key, int defaultValue)
		{
			return values.GetValueOrDefault (key, defaultValue);
		}

		public static void SetInt (string key, int value)
		{
			values[key] = value;
		}

		public static void DeleteAll ()
		{
			values.Clear ();
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		// Takes effect at the end of the frame.
		public static void LoadLevel (int index)
		{
			Engine.next = index;
		}

		public static void LoadLevel (string name)
		{
			if (Engine.sceneNames.Contains (name))
				Engine.next = Engine.sceneNames.IndexOf (name);
			else
				Console.Error.WriteLine ("Scene '" + name + "' couldn't be loaded: it is not in the build.");
		}

		public static void Quit ()
		{
			Engine.quit = true;
		}

		// There is no device to open it on: the address is told on the screen.
		public static void OpenURL (string url)
		{
			Console.WriteLine ("(the device is asked to open \"" + url + "\")");
		}
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		// The device's tilt, set by the host.
		public static Vector3 acceleration;

		public static bool GetKeyDown (KeyCode key)
		{
			return Engine.keys.Contains (key);
		}
	}

	public enum ScreenOrientation
	{
		LandscapeLeft
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		public static ScreenOrientation orientation;
		public static int sleepTimeout;
	}
}
