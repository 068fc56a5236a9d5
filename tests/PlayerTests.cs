/*
 * Checks player death, the stats panel, pausing and the audio toggle, each test starting its own
 * level through Play.NewLevel and scripted Play.Run steps. NewPlayer gives the death tests a known
 * kill count, so the achievement steps reported on death can be predicted exactly.
 */
using System.Collections.Generic;
using GooglePlayGames;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules of death and of pausing.
/// </summary>
public class PlayerTests
{
	const string Kills = "ACHIEVEMENT_MAGGOT_AND_MINER_ID";

	static PlayerHealth NewPlayer ()
	{
		Play.NewLevel ();
		Play.Run ("wait 1");
		// With enemyKilled fixed at 3, a reported death should add exactly 3 to the achievement's
		// steps.
		Play.Find<EnemyManager> ("SpawnPoints").enemyKilled = 3;
		return Play.Find<PlayerHealth> ("Player");
	}

	[Fact]
	public void DeathHappensOnceAndReportsOnlyForASignedInPlayer ()
	{
		PlayGamesPlatform games = PlayGamesPlatform.Instance;
		PlayerHealth health = NewPlayer ();
		// While signed out, a fatal hit must leave games.scores empty.
		games.SignOut ();
		health.TakeDamage (100);
		Assert.Empty (games.scores);

		health = NewPlayer ();
		// GetValueOrDefault reads 0 when Kills has no entry yet, so the check below holds on a
		// first run.
		int steps = games.steps.GetValueOrDefault (Kills);
		health.TakeDamage (100);
		// This second fatal hit must not report again: the total stays steps + 3, not + 6, and
		// health stays at 0.
		health.TakeDamage (100);
		Assert.Equal (steps + 3, games.steps [Kills]);
		Assert.Equal (0, health.currentHealth);
	}

	[Fact]
	public void TheStatsShowAtOnceWhenTheAudioIsPaused ()
	{
		PlayerHealth health = NewPlayer ();
		health.TakeDamage (100);
		Play.Run ("wait 10");
		Assert.False (health.UIStats.activeSelf);

		// After death the panel stays hidden through "wait 10". Pressing Audio makes it appear
		// within "wait 1".
		Play.Run ("click LeaveGame.Audio", "wait 1");
		Assert.True (health.UIStats.activeSelf);
	}

	[Fact]
	public void PauseFreezesTheWaveBreakUntilUnpaused ()
	{
		Play.NewLevel ();
		Play.Run ("wait 1");
		foreach (EnemyHealth enemy in Object.FindObjectsOfType<EnemyHealth> ()) {
			enemy.TakeDamage (100, Vector3.zero);
		}
		// The menu stays open across "wait 2000". A timer still reading "30" afterwards shows the
		// wave break did not count down during the pause.
		Play.Run ("wait 1", "press menu", "wait 2000", "press menu", "wait 1");
		Assert.Equal ("30", Play.Find<UnityEngine.UI.Text> ("TimerText").text);
		Assert.True (Play.Find<EnemyManager> ("SpawnPoints").upgrades.shopOpen);
	}

	[Fact]
	public void ResumeAudioOnAndOffAndExit ()
	{
		Play.NewLevel ();
		LeaveGame leave = Play.Find<LeaveGame> ("Canvas");
		Play.Run ("press menu", "click LeaveGame.ResumeGame");
		Assert.Equal (1f, Time.timeScale);
		Assert.False (leave.PauseScreen.activeSelf);

		Play.Run ("click LeaveGame.Audio");
		Assert.True (AudioListener.pause && leave.AudioOff.activeSelf && !leave.AudioOn.activeSelf);
		// Opening, closing or resuming the menu leaves the mute as it was. Only the Audio button
		// toggles it.
		Play.Run ("press menu", "press menu");
		Assert.True (AudioListener.pause);
		Play.Run ("press menu", "click LeaveGame.ResumeGame");
		Assert.True (AudioListener.pause);
		Play.Run ("click LeaveGame.Audio");
		Assert.True (!AudioListener.pause && leave.AudioOn.activeSelf);

		Play.Run ("press menu");
		// Exiting from the paused, muted state must return false and leave timeScale at 1 with
		// audio unpaused.
		Assert.False (Program.Run ("click LeaveGame.ExitGame"));
		Assert.Equal (1f, Time.timeScale);
		Assert.False (AudioListener.pause);
	}
}
