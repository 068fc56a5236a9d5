// Stand-in for the Google Play Games plug-in: no service is reached. Activate makes it
// Social.Active; the local user is signed in once Authenticate is called; each report is kept,
// printed as one line and answered with success.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames {
	public class PlayGamesPlatform : ISocialPlatform {
		public static PlayGamesPlatform Instance { get; } = new PlayGamesPlatform ();

		/// <summary>
		/// The best score reported to each leaderboard, and each achievement's progress and steps.
		/// </summary>
		public readonly Dictionary<string, long> scores = new Dictionary<string, long> ();
		public readonly Dictionary<string, double> progress = new Dictionary<string, double> ();
		public readonly Dictionary<string, int> steps = new Dictionary<string, int> ();

		readonly LocalUser user = new LocalUser ();

		public ILocalUser localUser { get { return user; } }

		public static PlayGamesPlatform Activate () {
			Social.Active = Instance;
			return Instance;
		}

		public void SignOut () {
			user.authenticated = false;
		}

		public void ReportScore (long score, string board, Action<bool> callback) {
			scores [board] = Math.Max (score, scores.GetValueOrDefault (board, long.MinValue));
			Report (callback, "score {0} to {1}", score, board);
		}

		public void ReportProgress (string achievementID, double progress, Action<bool> callback) {
			this.progress [achievementID] = progress;
			Report (callback, "progress {0} to {1}", progress, achievementID);
		}

		public void IncrementAchievement (string achievementID, int steps, Action<bool> callback) {
			this.steps [achievementID] = this.steps.GetValueOrDefault (achievementID) + steps;
			Report (callback, "{0} steps to {1}", steps, achievementID);
		}

		static void Report (Action<bool> callback, string format, object amount, string id) {
			Console.WriteLine ("Play Games: " + format, amount, id);
			callback (true);
		}

		class LocalUser : ILocalUser {
			public bool authenticated { get; set; }

			public void Authenticate (Action<bool> callback) {
				authenticated = true;
				callback (true);
			}
		}
	}
}

namespace GooglePlayGames.BasicApi {
	public interface OnStateLoadedListener {
	}
}

namespace GooglePlayGames.BasicApi.Multiplayer {
	public class Invitation {
	}

	public class TurnBasedMatch {
	}
}
