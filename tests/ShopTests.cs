/*
 * Checks the shop reached from the menu. Each test seeds points, clicks through tabs and pages,
 * then compares the shown price with the saved points and items after Buy, Give and Louse.
 * Play.Errors is checked for traces from each shop script's Update, so a page that throws also
 * fails the test.
 */
using UnityEngine;
using Xunit;

/// <summary>The shop's tabs and pages, from the menu's shop button.</summary>
public class ShopTests
{
	[Fact]
	public void ModulesAreBrowsedAndBought()
	{
		// 60000 less 23000 for module 2 leaves 37000. Then 29900 for module 3 leaves 7100 and sets
		// NfPM to 3.
		Play.Menu("HEAD_SCOREs", "60000");
		Play.Click("Shops");
		Play.Click("Arrow_right");
		Assert.Contains("23000", Play.Shown("Label_cost"));
		Assert.DoesNotContain("at Shop.Update(", Play.Errors);
		Play.Click("Buy");
		Assert.Equal(37000, Play.Saved("HEAD_SCOREs"));
		Assert.Equal(1, Play.Saved("modul_2_open"));
		Assert.Contains("modul_2_open", Play.Shown("modul_2_open"));
		Play.Click("Arrow_right");
		Assert.Contains("29900", Play.Shown("Label_cost"));
		Play.Click("Buy");
		Assert.Equal(7100, Play.Saved("HEAD_SCOREs"));
		Assert.Equal(3, Play.Saved("NfPM"));
		Play.Click("Back");
		Assert.Equal(1, MainMenuS.window_m);
	}

	[Fact]
	public void ModuleIsNotSoldForTooFewPoints()
	{
		// 22999 is one short of 23000, so nothing is bought and the held score decodes to the same
		// value.
		Play.Menu("HEAD_SCOREs", "22999");
		Play.Click("Shops");
		Play.Click("Arrow_right");
		Play.Click("Buy");
		Assert.Equal(0, Play.Saved("modul_2_open"));
		Assert.Equal(22999, SV.DeCode(MainMenuS.HEAD_SCORE));
	}

	[Fact]
	public void TabsSwitchBetweenModulesUpgradesAndOther()
	{
		Play.Menu();
		Play.Click("Shops");
		Play.Click("Upgrade");
		Assert.NotNull(Play.Button("Auras"));
		Assert.NotNull(Play.Button("Shield"));
		Play.Click("Other");
		Assert.Contains("Molny_10", Play.Shown("Molny_10"));
		Play.Click("Back");
		// Back from Other returns to the tab list. Modul then shows the module arrows and hides
		// the upgrade buttons.
		Play.Click("Upgrade");
		Play.Click("Modul");
		Assert.NotNull(Play.Button("Arrow_right"));
		Assert.Null(Play.Button("Auras"));
	}

	[Fact]
	public void AurasAreBoughtEquippedAndUnequipped()
	{
		// 3000 less 2900 leaves 100. Give saves GiveAura 1 and hides Give until Louse sets it back
		// to 0. The fifth aura, at 10900, is not bought with 100 points.
		Play.Menu("HEAD_SCOREs", "3000");
		Play.Click("Shops");
		Play.Click("Upgrade");
		Play.Click("Auras");
		Assert.Contains("2900", Play.Shown("Label_cost"));
		Play.Click("Buy");
		Assert.Equal(100, Play.Saved("HEAD_SCOREs"));
		Assert.Equal(1, Play.Saved("Buy_RingAura_1"));
		Play.Click("Give");
		Assert.Equal(1, Play.Saved("GiveAura"));
		Assert.Null(Play.Button("Give"));
		Play.Click("Louse");
		Assert.Equal(0, Play.Saved("GiveAura"));
		for (int i = 0; i < 4; i++) Play.Click("Arrow_right");
		Assert.Contains("10900", Play.Shown("Label_cost"));
		Play.Click("Buy");
		Assert.Equal(0, Play.Saved("Buy_Aura_4"));
		Play.Click("Back");
		Assert.Equal(0, Shop.shop_window);
		Assert.NotNull(Play.Button("Auras"));
	}

	[Fact]
	public void EquippedShieldLowersSpentEnergy()
	{
		// 21000 buys the second shield and leaves 0. Equipping it lowers spent energy from 40 to
		// 30, and taking it off restores 40.
		Play.Menu("HEAD_SCOREs", "21000", "DEAD_COUNT_ENERGYs", "40");
		Play.Click("Shops");
		Play.Click("Upgrade");
		Play.Click("Shield");
		Play.Click("Arrow_right");
		Assert.DoesNotContain("at ShieldShop.Update(", Play.Errors);
		Play.Click("Buy");
		Assert.Equal(1, Play.Saved("Buy_Shield_2"));
		Assert.Equal(0, Play.Saved("HEAD_SCOREs"));
		Play.Click("Give");
		Assert.Equal(2, Play.Saved("GiveShield"));
		Assert.Equal(30, MainMenuS.FullEnergy);
		Play.Click("Louse");
		Assert.Equal(40, MainMenuS.FullEnergy);
		Play.Click("Back");
		Assert.NotNull(Play.Button("Shield"));
	}

	/// <summary>
	/// The cases fit 40 cut by 15% at level 1 (34) and by 35% at level 3 (26), beside 25% at level
	/// 2 above. The board shows 100 minus the result, for example 66%.
	/// </summary>
	[Theory]
	[InlineData(1, 34)]
	[InlineData(3, 26)]
	public void ShieldLevelIsAppliedAtLaunch(int shield, int spent)
	{
		Play.Menu("GiveShield", shield.ToString(), "DEAD_COUNT_ENERGYs", "40");
		Assert.Equal(spent, MainMenuS.FullEnergy);
		Assert.Contains((100 - spent) + "%", Play.Shown("Score_Border"));
	}

	[Fact]
	public void EquippedShieldIsAppliedAgainAfterAStage()
	{
		// The death raises spent energy from 40 to 41, and 15% off that (34.85) lands on 35. So
		// the shield is applied again to what the stage saved.
		Play.Menu("LvL1_open", "1", "GiveShield", "1", "DEAD_COUNT_ENERGYs", "40");
		Play.ToStage(1);
		Play.Hit("dead_line");
		Play.Click("GoMenu");
		Assert.Equal(35, MainMenuS.FullEnergy);
	}

	[Fact]
	public void EnergyAndBeaconsCostATenthMoreEachBuy()
	{
		// 37 spent less 10 is 27, and 10000 less 2000 is 8000. Each buy raises its price by a
		// tenth: energy goes 2000, 2200, then 2420 saved, and beacons go from 1000 to 1100. The
		// raised price survives a restart.
		Play.Menu("HEAD_SCOREs", "10000", "DEAD_COUNT_ENERGYs", "37");
		Play.Click("Shops");
		Play.Click("Other");
		Assert.Contains("2000", Play.Shown("Label_cost"));
		Assert.DoesNotContain("at OtherShop.Update(", Play.Errors);
		Play.Click("Buy");
		Assert.Equal(27, Play.Saved("DEAD_COUNT_ENERGYs"));
		Assert.Equal(8000, Play.Saved("HEAD_SCOREs"));
		Assert.Contains("2200", Play.Shown("Label_cost"));
		Play.Click("Buy");
		Assert.Equal(2420, Play.Saved("Molny_10_Cost"));
		Play.Click("Arrow_right");
		Assert.Contains("1000", Play.Shown("Label_cost"));
		Play.Click("Buy");
		Assert.Equal(5, Play.Saved("MAJAK_COUNT"));
		Assert.Equal(1100, Play.Saved("Majak_Cost"));
		Play.Restart();
		Play.Click("Shops");
		Play.Click("Other");
		Assert.Contains("2420", Play.Shown("Label_cost"));
	}

	/// <summary>
	/// Energy comes back by 10 at most and not below 0, so 11 gives 1 and 100 gives 90. At 100 or
	/// more spent the energy page is already open, so Buy is clicked straight away, and 101 is left
	/// as it was.
	/// </summary>
	[Theory]
	[InlineData(0, 0)]
	[InlineData(1, 0)]
	[InlineData(10, 0)]
	[InlineData(11, 1)]
	[InlineData(100, 90)]
	[InlineData(101, 101)]
	public void EnergyPurchaseGivesBackTenAtMost(int spent, int left)
	{
		Play.Menu("HEAD_SCOREs", "2000", "DEAD_COUNT_ENERGYs", spent.ToString());
		if (spent < 100)
		{
			Play.Click("Shops");
			Play.Click("Other");
		}
		Play.Click("Buy");
		Assert.Equal(left, Play.Saved("DEAD_COUNT_ENERGYs"));
		Assert.Equal(0, Play.Saved("HEAD_SCOREs"));
	}

	[Fact]
	public void BackDashAndFasterReloadAreBoughtOnce()
	{
		// 80000 less 44000 for the back dash leaves 36000, and the faster reload takes 31000 more.
		// TimerReDusher goes from 10 to 5 at the next launch, and each page hides Buy once its
		// item is bought.
		Play.Menu("HEAD_SCOREs", "80000");
		Play.Click("Shops");
		Play.Click("Other");
		Play.Click("Arrow_right");
		Play.Click("Arrow_right");
		Assert.Contains("44000", Play.Shown("Label_cost"));
		Play.Click("Buy");
		Assert.Equal(1, Play.Saved("BDusher_buy"));
		Assert.Null(Play.Button("Buy"));
		Play.Click("Arrow_right");
		Assert.Equal(10, PlayerControl.TimerReDusher);
		Play.Click("Buy");
		Assert.Equal(5000, Play.Saved("HEAD_SCOREs"));
		Assert.Null(Play.Button("Buy"));
		Play.Restart();
		Assert.Equal(5, PlayerControl.TimerReDusher);
		Assert.Equal(1, AboutOther.BDusher_buy);
	}

	[Fact]
	public void OutOfEnergyKeepsTheEnergyPageOpenUntilEnergyIsBought()
	{
		// 100 spent opens the energy page (window_m 4) at launch. Back keeps the page open while
		// energy is at 0%; after one buy (10%), Back leaves it and a second Back reaches the main
		// menu.
		Play.Menu("HEAD_SCOREs", "2000", "DEAD_COUNT_ENERGYs", "100");
		Assert.Equal(4, MainMenuS.window_m);
		Assert.Contains("Molny_10", Play.Shown("Molny_10"));
		Assert.Contains("0%", Play.Shown("Score_Border"));
		Play.Click("Back");
		Assert.Contains("Molny_10", Play.Shown("Molny_10"));
		Play.Click("Buy");
		Assert.Contains("10%", Play.Shown("Score_Border"));
		Play.Click("Back");
		Assert.Empty(Play.Shown("Molny_10"));
		Play.Click("Back");
		Assert.Equal(1, MainMenuS.window_m);
	}
}
