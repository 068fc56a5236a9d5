using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using GooglePlayGames;
using InControl;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// The start: does the engine's part of loading level 1 and plays it from typed gamepad commands,
/// one a line on standard input.
/// </summary>
public static class Program
{
	public static void Main ()
	{
		// The game signs the player in to Play Games before play.
		PlayGamesPlatform.Activate ();
		Social.localUser.Authenticate (success => { });
		Level.Build ();

		string line;
		while ((line = Console.ReadLine ()) != null && Run (line)) {
		}
	}

	/// <summary>
	/// Runs one command: left X Y, right X Y, press a|x|menu, wait N, click Component.Method or
	/// show. Returns false once the main menu, level 0, is asked for.
	/// </summary>
	public static bool Run (string command)
	{
		string[] words = command.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		InputDevice device = InputManager.ActiveDevice;
		switch (words.Length == 0 ? "" : words [0]) {
		case "left":
			device.LeftStickX = Number (words [1]);
			device.LeftStickY = Number (words [2]);
			return true;
		case "right":
			device.RightStick.X = Number (words [1]);
			device.RightStick.Y = Number (words [2]);
			return true;
		case "press":
			device.Action1 = words [1] == "a";
			device.Action3 = words [1] == "x";
			device.MenuWasPressed = words [1] == "menu";
			bool goesOn = Frame ();
			device.Action1 = device.Action3 = device.MenuWasPressed = false;
			return goesOn;
		case "wait":
			for (int i = 0; i < int.Parse (words [1]); i++) {
				if (!Frame ()) {
					return false;
				}
			}
			return true;
		case "click":
			Click (words [1]);
			return LoadRequested ();
		case "show":
			Show ();
			return true;
		case "":
			return true;
		default:
			Console.WriteLine ("Unknown command: " + command);
			return true;
		}
	}

	static bool Frame ()
	{
		SceneManager.RunFrame ();
		return LoadRequested ();
	}

	// Loads the level that the code asked for: 1 is built anew; 0 ends the run.
	static bool LoadRequested ()
	{
		int? level = Application.requestedLevel;
		Application.requestedLevel = null;
		if (level == 0) {
			Console.WriteLine ("Level 0: the main menu, which is not part of this code.");
			return false;
		}
		if (level == 1) {
			Level.Build ();
		}
		return true;
	}

	// An on-screen button: calls the public method of the visible component, as its OnClick does.
	static void Click (string target)
	{
		string[] parts = target.Split ('.');
		MonoBehaviour component = UnityEngine.Object.FindObjectsOfType<MonoBehaviour> ().FirstOrDefault (c => c.GetType ().Name == parts [0]);
		MethodInfo method = component?.GetType ().GetMethod (parts.Last ());
		if (method == null) {
			Console.WriteLine ("No button for " + target + " on the screen.");
			return;
		}
		method.Invoke (component, BindingFlags.DoNotWrapExceptions, null, null, null);
	}

	static void Show ()
	{
		foreach (Text text in UnityEngine.Object.FindObjectsOfType<Text> ().Where (t => t.enabled)) {
			Console.WriteLine (text.name + ": " + text.text);
		}
		foreach (Slider slider in UnityEngine.Object.FindObjectsOfType<Slider> ()) {
			Console.WriteLine (slider.name + ": " + slider.value);
		}
		GameObject player = GameObject.FindWithTag ("Player");
		Console.WriteLine ("Player: " + player.transform.position + ", health " + player.GetComponent<PlayerHealth> ().currentHealth);
	}

	static float Number (string word)
	{
		return float.Parse (word, CultureInfo.InvariantCulture);
	}
}
