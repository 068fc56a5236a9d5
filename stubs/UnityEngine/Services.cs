// Stand-in for the Unity engine's services: Time, PlayerPrefs (kept in memory), Application,
// Debug and Social, whose platform is the one made active (see GooglePlayGames.cs).
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;
using UnityEngine.SceneManagement;

namespace UnityEngine {
	public static class Time {
		public static float timeScale = 1f;

		/// <summary>
		/// One frame's game time: a frame is 0.02 s, scaled by timeScale.
		/// </summary>
		public static float deltaTime { get { return SceneManager.frameTime * timeScale; } }
	}

	public static class PlayerPrefs {
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key, int defaultValue) {
			return ints.TryGetValue (key, out int value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value) {
			ints [key] = value;
		}
	}

	public static class Application {
		/// <summary>
		/// The level last asked for by LoadLevel, for the start to load; null when none is.
		/// </summary>
		public static int? requestedLevel;

		public static void LoadLevel (int index) {
			requestedLevel = index;
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	public static class Social {
		public static ISocialPlatform Active;

		public static ILocalUser localUser { get { return Active.localUser; } }

		public static void ReportScore (long score, string board, Action<bool> callback) {
			Active.ReportScore (score, board, callback);
		}

		public static void ReportProgress (string achievementID, double progress, Action<bool> callback) {
			Active.ReportProgress (achievementID, progress, callback);
		}
	}
}

namespace UnityEngine.SocialPlatforms {
	public interface ISocialPlatform {
		ILocalUser localUser { get; }
		void ReportScore (long score, string board, Action<bool> callback);
		void ReportProgress (string achievementID, double progress, Action<bool> callback);
	}

	public interface ILocalUser {
		bool authenticated { get; }
		void Authenticate (Action<bool> callback);
	}
}
