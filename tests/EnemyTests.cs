/*
 * Checks the enemy side of level 1 after one frame has woken the scene. A killed enemy must pay
 * and be counted only once. Clearing a wave must open a timed break with the shop, after which the
 * next wave spawns. Turret upgrades must leave the cannon's values as asserted.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EnemyTests
{
	[Fact]
	public void AnEnemyPaysAndCountsOnceAndTheMoneyTextShowsIt ()
	{
		Play.NewLevel ();
		Play.Run ("wait 1");
		EnemyHealth enemy = Object.FindObjectsOfType<EnemyHealth> ().First ();

		// The second hit lands on an enemy that is already dead, so it must add no money and no
		// kill.
		enemy.TakeDamage (100, Vector3.zero);
		enemy.TakeDamage (100, Vector3.zero);

		Assert.Equal (100, Play.Find<MoneyManagment> ("MoneyText").score);
		Assert.Equal (1, Play.Find<EnemyManager> ("SpawnPoints").enemyKilled);
		// FindObjectsOfType counts only active objects, so the killed enemy no longer counts.
		Assert.Equal (2, Object.FindObjectsOfType<EnemyHealth> ().Length);
		Play.Run ("wait 1");
		// The money text only changes after a frame has run.
		Assert.Equal ("$100", Play.Find<Text> ("MoneyText").text);
	}

	[Fact]
	public void WavesSpawnAtTheSpawnPointsAndAClearedWaveOpensTheBreakUntilTheNext ()
	{
		Play.NewLevel ();
		Play.Run ("wait 1");
		EnemyManager manager = Play.Find<EnemyManager> ("SpawnPoints");
		Assert.Equal (manager.spawnPoints.Select (p => p.position), Object.FindObjectsOfType<EnemyHealth> ().Select (e => e.transform.position));

		foreach (EnemyHealth enemy in Object.FindObjectsOfType<EnemyHealth> ()) {
			enemy.TakeDamage (100, Vector3.zero);
		}
		Play.Run ("wait 1");
		Assert.Equal (1, manager.roundCount);
		Assert.True (manager.timer.showTime);
		Assert.True (manager.upgrades.shopOpen);
		Assert.Equal ("NExt WAve in:", Play.Find<Text> ("TimerText2").text);
		// 500 frames at 0.02 s make 10 s of the break.
		Play.Run ("wait 500");
		Assert.Equal ("20", Play.Find<Text> ("TimerText").text);

		// After 1000 more frames (20 s) the break is over and a new wave of three has spawned, but
		// roundCount still counts only cleared waves.
		Play.Run ("wait 1000");
		Assert.False (manager.timer.showTime);
		Assert.False (manager.upgrades.shopOpen);
		Assert.Equal (3, Object.FindObjectsOfType<EnemyHealth> ().Length);
		Assert.Equal (1, manager.roundCount);
	}

	[Fact]
	public void TheTurretsUpgradesSetTheirLevelsValueOnEveryAccept ()
	{
		Play.NewLevel ();
		Play.Run ("wait 1");
		UpgradeManagment upgrades = Play.Find<EnemyManager> ("SpawnPoints").upgrades;
		upgrades.shopOpen = true;
		upgrades.playerPoints.score = 1500;
		TurretCannon turret = Play.Find<TurretCannon> ("AutoCannon");

		upgrades.OpenUpgrade ();
		upgrades.AddTurret ();
		upgrades.AddTurret ();
		upgrades.AcceptUpgrade ();
		upgrades.OpenUpgrade ();
		// The second accept has an empty cart, so the asserted values must survive it unchanged.
		upgrades.AcceptUpgrade ();

		Assert.Equal (40, turret.damagePerShot);
		Assert.Equal (1f, turret.timeBetweenShots);
	}
}
