using UnityEngine;
using Xunit;

// The tests share the engine's static state, so they run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test starts from a fresh engine: no scenes, normal time, empty prefs, no input.
public abstract class Game
{
	protected Game ()
	{
		Engine.Reset ();
	}

	// Lists the scenes and loads one, running its Start and a first Update in frames that take no time.
	protected static void Load (int level)
	{
		Scenes.Register ();
		Application.LoadLevel (level);
		Engine.Step (0);
		Engine.Step (0);
	}

	protected static void Frames (int count)
	{
		for (int i = 0; i < count; i++)
			Engine.Step (1f / 60);
	}
}
