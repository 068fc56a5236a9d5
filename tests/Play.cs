using InControl;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Plays level 1 as the start does: the engine's state, the level and the typed commands are
/// shared, so the tests run one at a time.
/// </summary>
static class Play
{
	/// <summary>
	/// Level 1 anew, with time running, no input held, and one frame run so that it has woken.
	/// </summary>
	public static void NewLevel ()
	{
		Time.timeScale = 1f;
		AudioListener.pause = false;
		InputManager.ActiveDevice = new InputDevice ();
		Level.Build ();
		Run ("wait 1");
	}

	public static void Run (params string[] commands)
	{
		foreach (string command in commands) {
			Assert.True (Program.Run (command), command);
		}
	}

	public static T Find<T> (string name)
	{
		return GameObject.Find (name).GetComponent<T> ();
	}
}
