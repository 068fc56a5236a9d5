using System.Linq;
using UnityEngine;
using Xunit;

public class EnemyTests
{
	[Fact]
	public void AnEnemyPaysAndCountsOnce ()
	{
		Play.NewLevel ();
		EnemyHealth enemy = Object.FindObjectsOfType<EnemyHealth> ().First ();

		enemy.TakeDamage (100, Vector3.zero);
		enemy.TakeDamage (100, Vector3.zero);

		Assert.Equal (100, Play.Find<MoneyManagment> ("MoneyText").score);
		Assert.Equal (1, Play.Find<EnemyManager> ("SpawnPoints").enemyKilled);
		Assert.Equal (2, Object.FindObjectsOfType<EnemyHealth> ().Length);
	}

	[Fact]
	public void AClearedWaveCountsARoundAndOpensTheBreakUntilTheNextWave ()
	{
		Play.NewLevel ();
		EnemyManager manager = Play.Find<EnemyManager> ("SpawnPoints");

		foreach (EnemyHealth enemy in Object.FindObjectsOfType<EnemyHealth> ()) {
			enemy.TakeDamage (100, Vector3.zero);
		}
		Play.Run ("wait 1");
		Assert.Equal (1, manager.roundCount);
		Assert.True (manager.timer.showTime);
		Assert.True (manager.upgrades.shopOpen);

		Play.Run ("wait 1500");
		Assert.False (manager.timer.showTime);
		Assert.False (manager.upgrades.shopOpen);
		Assert.Equal (3, Object.FindObjectsOfType<EnemyHealth> ().Length);
		Assert.Equal (1, manager.roundCount);
	}

	[Fact]
	public void TheTurretsUpgradesSetTheirLevelsValueOnEveryAccept ()
	{
		Play.NewLevel ();
		UpgradeManagment upgrades = Play.Find<EnemyManager> ("SpawnPoints").upgrades;
		upgrades.shopOpen = true;
		upgrades.playerPoints.score = 1500;
		TurretCannon turret = Play.Find<TurretCannon> ("AutoCannon");

		upgrades.OpenUpgrade ();
		upgrades.AddTurret ();
		upgrades.AddTurret ();
		upgrades.AcceptUpgrade ();
		upgrades.OpenUpgrade ();
		upgrades.AcceptUpgrade ();

		Assert.Equal (40, turret.damagePerShot);
		Assert.Equal (1f, turret.timeBetweenShots);
	}
}
