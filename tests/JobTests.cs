using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One short test a job of the game, played from the start's commands on level 1.
/// </summary>
public class JobTests
{
	[Fact]
	public void PauseMenuPanelsAndTheMenuPromptsYesLoadsTheMainMenu ()
	{
		Play.NewLevel ();
		UIManagment ui = Play.Find<UIManagment> ("Canvas");

		Play.Run ("click UIManagment.PauseGame", "click UIManagment.Options");
		Assert.True (ui.resumeOptions.activeSelf && ui.sideOfOptions.activeSelf);
		Play.Run ("click UIManagment.MenuOptions");
		Assert.False (ui.sideOfOptions.activeSelf);
		Assert.Equal (Color.red, ui.menuOptions.GetComponent<Image> ().color);
		Play.Run ("click UIManagment.CancelGoToMenu");
		Assert.False (ui.menuYesNo.activeSelf);
		Play.Run ("click UIManagment.MenuOptions");
		Assert.True (ui.menuYesNo.activeSelf);

		Assert.False (Program.Run ("click UIManagment.GoToMenu"));
	}

	[Fact]
	public void DoorsOpenForTwoHundredAndFifty ()
	{
		Play.NewLevel ();
		MoneyManagment money = Play.Find<MoneyManagment> ("MoneyText");
		GameObject door = GameObject.Find ("Door2");
		money.score = 200;
		Play.Run ("left -1 0", "wait 95", "left 0 0", "press a");
		Assert.Equal (200, money.score);
		Assert.True (door.activeSelf);

		money.score = 300;
		Play.Run ("left 1 0", "wait 20", "left -1 0", "wait 20", "left 0 0", "press a");

		Assert.Equal (50, money.score);
		Assert.Equal (250, money.moneySpent);
		Assert.False (door.activeSelf);
		Assert.Null (GameObject.Find ("Roof2") ?? GameObject.Find ("DoorText2") ?? GameObject.Find ("OpenDoor2"));
	}
}
