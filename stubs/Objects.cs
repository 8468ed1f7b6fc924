// A plain stand-in for the Unity engine, which these machines can't run: the objects and
// components the scripts use. There is no rendering, physics, sound or device behind them.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// Takes a GameObject, or a component's, out of the scene at once.
		public static void Destroy (Object obj)
		{
			GameObject go = obj as GameObject;
			if (go == null)
				go = ((Component)obj).gameObject;
			go.destroyed = true;
			foreach (Component component in go.components)
				component.destroyed = true;
			Engine.objects.Remove (go);
		}

		// An Object tests false when null or destroyed.
		public static implicit operator bool (Object obj)
		{
			return obj != null && !obj.destroyed;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public bool activeSelf { get; private set; } = true;

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			foreach (Component component in components)
				if (component is T)
					return (T)component;
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public string tag
		{
			get { return gameObject.tag; }
		}

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		// The engine's log, kept apart from the screen.
		public static void print (object message)
		{
			System.Console.Error.WriteLine (message);
		}

		// Calls methodName once time seconds of scaled time have passed.
		public void Invoke (string methodName, float time)
		{
			Engine.invokes.Add (new Engine.Invoked { behaviour = this, method = methodName, at = Engine.clock + time });
		}
	}

	public class Camera : Behaviour
	{
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
		public GameObject gameObject;
		public Collider collider;

		internal Collision (GameObject other)
		{
			gameObject = other;
			// Only what has a collider touches anything, so one is given where the host made none.
			collider = other.GetComponent<Collider> ();
			if (collider == null)
				collider = other.AddComponent<Collider> ();
		}
	}

	public class Texture : Object
	{
	}

	public class AddComponentMenu : System.Attribute
	{
		public AddComponentMenu (string menuName)
		{
		}
	}
}
