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
		UpgradeManagment upgrades = Play.Find<PlayerControls> ("Player").upgrades;
		upgrades.shopOpen = true;
		upgrades.playerPoints.score = money;
		upgrades.OpenUpgrade ();
		return upgrades;
	}

	[Fact]
	public void CloseRevertsTheTurretAsEveryOtherStat ()
	{
		UpgradeManagment upgrades = OpenShop (1000);
		upgrades.AddTurret ();
		upgrades.CloseUpgrade ();

		Assert.Equal (100, upgrades.turretSlider.value);
		Assert.Equal ("$500", upgrades.turretText.text);
		upgrades.OpenUpgrade ();
		upgrades.AcceptUpgrade ();
		Assert.Equal (1f, Play.Find<TurretCannon> ("AutoCannon").timeBetweenShots);
		Assert.Equal (1000, upgrades.playerPoints.score);
	}
}
