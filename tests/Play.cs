using GooglePlayGames;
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
	/// Level 1 anew, not yet woken, with the player signed in, time running and no input held.
	/// </summary>
	public static void NewLevel ()
	{
		Time.timeScale = 1f;
		AudioListener.pause = false;
		InputManager.ActiveDevice = new InputDevice ();
		PlayGamesPlatform.Activate ().scores.Clear ();
		Social.localUser.Authenticate (success => { });
		Level.Build ();
	}

	public static void Run (params string[] commands)
	{
		foreach (string command in commands) {
			Assert.True (Program.Run (command), command);
		}
	}

	/// <summary>
	/// Holds the left stick for some frames, then lets go.
	/// </summary>
	public static void Walk (string stick, int frames)
	{
		Run ("left " + stick, "wait " + frames, "left 0 0");
	}

	// From the start to the power station, where A turns the power on.
	public static void PowerOn ()
	{
		Walk ("1 0", 40);
		Run ("press a");
	}

	public static T Find<T> (string name)
	{
		return GameObject.Find (name).GetComponent<T> ();
	}
}
