/*
 * Checks the upgrade shop's cart arithmetic. OpenShop starts a level and sets shopOpen and the
 * score before calling OpenUpgrade, so the shop opens with the given money. Add and Remove calls
 * change the cart, which the tests read through the price labels, the checkout total, the
 * remaining money and the sliders. AcceptUpgrade applies and charges the cart, while CloseUpgrade
 * discards it.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The shop's rules: prices, refunds, the cart, accepting and closing.
/// </summary>
public class ShopTests
{
	static UpgradeManagment OpenShop (int money)
	{
		Play.NewLevel ();
		Play.Run ("wait 1");
		UpgradeManagment upgrades = Play.Find<PlayerControls> ("Player").upgrades;
		upgrades.shopOpen = true;
		upgrades.playerPoints.score = money;
		upgrades.OpenUpgrade ();
		return upgrades;
	}

	[Fact]
	public void BuyingChargesTheLevelsPriceRefundingReturnsItAndTooLittleMoneyBuysNothing ()
	{
		UpgradeManagment upgrades = OpenShop (400);
		// Each damage label shows the next level's price: $150, then $200, then $250. Two buys
		// therefore total 350 and leave 400 − 350 = 50.
		Assert.Equal ("$150", upgrades.damageText.text);
		upgrades.AddDamge ();
		upgrades.AddDamge ();
		Assert.Equal ("$250", upgrades.damageText.text);
		Assert.Equal ("$350", upgrades.checkOutPoints.text);
		Assert.Equal ("$50", upgrades.moneyText.text);

		// With only 50 left, neither the $250 damage level nor the turret is bought, so both
		// sliders keep their values.
		upgrades.AddDamge ();
		upgrades.AddTurret ();
		Assert.Equal (300, upgrades.damageSlider.value);
		Assert.Equal (100, upgrades.turretSlider.value);
		// Removing refunds the last level's 200: the checkout drops from 350 to 150, and money
		// rises from 50 to 250.
		upgrades.RemoveDamage ();
		Assert.Equal ("$150", upgrades.checkOutPoints.text);
		Assert.Equal ("$250", upgrades.moneyText.text);
	}

	[Fact]
	public void TheTopLevelShowsMAxAndBuysNoMore ()
	{
		// 20000 is more than enough, so only the top level stops further buys. Extra calls add
		// nothing to the 9500 checkout total.
		UpgradeManagment upgrades = OpenShop (20000);
		for (int i = 0; i < 10; i++) {
			upgrades.AddMagSize ();
			upgrades.AddTurret ();
		}
		Assert.Equal ("MAx", upgrades.magText.text);
		Assert.Equal ("MAx", upgrades.turretText.text);
		Assert.Equal ("$9500", upgrades.checkOutPoints.text);
	}

	[Fact]
	public void AcceptAppliesEveryStatAndCharges ()
	{
		UpgradeManagment upgrades = OpenShop (2000);
		upgrades.AddDamge ();
		upgrades.AddReload ();
		upgrades.AddROF ();
		upgrades.AddMagSize ();
		upgrades.AddHealth ();
		upgrades.AddMovement ();
		upgrades.AddTurret ();
		upgrades.AcceptUpgrade ();

		PlayerShooting gun = upgrades.playerShoot;
		Assert.Equal ((21, 1.1f, 0.38f, 10, 10), (gun.damagePerShot, gun.reloadSpeed, gun.timeBetweenBullets, gun.magazineSize, gun.currentMag));
		Assert.Equal ((120f, 120f), (upgrades.playerhealthStat.startingHealth, upgrades.playerhealthStat.currentHealth));
		Assert.Equal (5.1f, upgrades.playerMove.speed);
		Assert.Equal (0.5f, Play.Find<TurretCannon> ("AutoCannon").timeBetweenShots);
		// The 1400 charged is both deducted from the 2000 score, leaving 600, and added to
		// moneySpent.
		Assert.Equal ((600, 1400), (upgrades.playerPoints.score, upgrades.playerPoints.moneySpent));
	}

	[Fact]
	public void CloseRevertsEveryStatTheTurretToo ()
	{
		UpgradeManagment upgrades = OpenShop (1000);
		upgrades.AddTurret ();
		upgrades.AddDamge ();
		// Closing drops the $650 cart. The turret slider and label return to their starting
		// values, and a later Accept with an empty cart changes neither the stats nor the score of
		// 1000.
		upgrades.CloseUpgrade ();

		Assert.Equal (100, upgrades.turretSlider.value);
		Assert.Equal ("$500", upgrades.turretText.text);
		upgrades.OpenUpgrade ();
		Assert.Equal ("$150", upgrades.damageText.text);
		upgrades.AcceptUpgrade ();
		Assert.Equal (1f, Play.Find<TurretCannon> ("AutoCannon").timeBetweenShots);
		Assert.Equal (20, upgrades.playerShoot.damagePerShot);
		Assert.Equal (1000, upgrades.playerPoints.score);
	}

	[Fact]
	public void HealingWithTooLittleMoneySaysSoForFiveSeconds ()
	{
		UpgradeManagment upgrades = OpenShop (199);
		upgrades.playerhealthStat.currentHealth = 50;
		// At 199 money the heal is refused and health stays at 50. The error is still shown after
		// "wait 245" and hidden after ten more.
		upgrades.HealPlayer ();

		Assert.Equal (50, upgrades.playerhealthStat.currentHealth);
		Assert.Equal ("Not enough money!", upgrades.errorHelp.text);
		Play.Run ("wait 245");
		Assert.True (upgrades.errorHelp.enabled);
		Play.Run ("wait 10");
		Assert.False (upgrades.errorHelp.enabled);
	}
}
