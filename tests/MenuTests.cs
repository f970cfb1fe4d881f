/*
 * Checks the menu scene through the Play and Engine helpers. Each test seeds saved values, clicks
 * buttons by name, then compares the texts drawn under a name, or the values saved afterwards,
 * with what the menu should show. Several tests also require that Play.Errors holds no trace from
 * a script's Update, so a click that throws fails the test as well as a wrong value.
 */
using UnityEngine;
using Xunit;

/// <summary>The menu scene's jobs, from a launch.</summary>
public class MenuTests
{
	[Fact]
	public void StartBonusIsTakenOnce()
	{
		Play.Launch();
		Assert.Empty(Play.Shown("Score_Border"));
		// Taking the bonus sets points to 2000 and beacons to 8. After a restart the button must
		// be gone, so the bonus is given once only.
		Play.Click("TakeBonus", "Забрать");
		Assert.Equal(2000, Play.Saved("HEAD_SCOREs"));
		Assert.Equal(8, Play.Saved("MAJAK_COUNT"));
		Assert.Contains("2000", Play.Shown("Score_Border"));
		Play.Restart();
		Assert.Null(Play.Button("TakeBonus"));
		Assert.Contains("8x", Play.Shown("Majak_icon"));
	}

	[Fact]
	public void BoardsShowSavedValuesOnlyWithAConnection()
	{
		Play.Menu("DEAD_COUNTs", "3", "TimePlay", "125", "DEAD_COUNT_ENERGYs", "40", "HEAD_SCOREs", "500", "MAJAK_COUNT", "6");
		// The five boards read deaths, play time, an empty entry, energy left and points. Here 125
		// seconds shows as 2м and 40 spent shows as 60%.
		Assert.Equal(new[] { "3", "2м", "", "60%", "500" }, Play.Shown("Score_Border").ToArray());
		Assert.Equal(4, Play.Shown("Energy").Count);
		Assert.Contains("6x", Play.Shown("Majak_icon"));
		// With no connection the menu draws nothing at all; any reachable network brings the
		// buttons back.
		Application.internetReachability = NetworkReachability.NotReachable;
		Engine.Run(0.1f);
		Assert.Empty(GUI.Drawn);
		Application.internetReachability = NetworkReachability.ReachableViaCarrierDataNetwork;
		Engine.Run(0.1f);
		Assert.NotNull(Play.Button("Begin"));
	}

	/// <summary>
	/// Under 60 seconds the time shows in seconds and under 3600 in whole minutes rounded down, so
	/// 3599 gives 59м. From 3600 it shows hours.
	/// </summary>
	[Theory]
	[InlineData(59, "59с")]
	[InlineData(60, "1м")]
	[InlineData(3599, "59м")]
	[InlineData(3600, "1ч")]
	public void PlayTimeBoardSwitchesUnits(int seconds, string shown)
	{
		Play.Menu("TimePlay", seconds.ToString());
		Assert.Equal(shown, Play.Shown("Score_Border")[1]);
	}

	/// <summary>
	/// The percent is 100 minus the spent energy, capped at 200, so -130 spent gives 200%, not
	/// 230%. Icons: 20 spent still shows 5 and 21 shows 4; 60 shows 3 and 61 shows 2; 99 shows 1
	/// and 100 shows none.
	/// </summary>
	[Theory]
	[InlineData(-130, 5, "200%")]
	[InlineData(-30, 5, "130%")]
	[InlineData(20, 5, "80%")]
	[InlineData(21, 4, "79%")]
	[InlineData(60, 3, "40%")]
	[InlineData(61, 2, "39%")]
	[InlineData(99, 1, "1%")]
	[InlineData(100, 0, "0%")]
	public void EnergyBoardFollowsSpentEnergy(int spent, int icons, string percent)
	{
		Play.Menu("DEAD_COUNT_ENERGYs", spent.ToString());
		Assert.Equal(icons, Play.Shown("Energy").Count);
		Assert.Contains(percent, Play.Shown("Score_Border"));
	}

	[Fact]
	public void TipAppearsAfterAWhileAndCycles()
	{
		Play.Menu();
		Assert.Empty(Play.Shown("WelcomeWindow"));
		// The tip shows after 5 seconds, is gone 7 seconds later and returns after 5 more.
		Engine.Run(5);
		Assert.Single(Play.Shown("WelcomeWindow"));
		Engine.Run(7);
		Assert.Empty(Play.Shown("WelcomeWindow"));
		Engine.Run(5);
		Assert.Single(Play.Shown("WelcomeWindow"));
	}

	[Fact]
	public void SettingsSurviveARestart()
	{
		Play.Menu();
		Play.Click("Settings");
		// Low quality is level 1 and good is level 3. A typed name is saved on apply, and applying
		// an empty string afterwards must not replace it, since the name still shows after the
		// restart.
		Play.Click("Quality", "Низкая");
		Engine.Type("Вася");
		Engine.Run(0.1f);
		Play.Click("Quality", "Применить");
		Engine.Type("");
		Engine.Run(0.1f);
		Play.Click("Quality", "Применить");
		Play.Click("Sound_OFF");
		Assert.Equal(0, AudioListener.volume);
		Play.Restart();
		Assert.Equal(1, QualitySettings.GetQualityLevel());
		Assert.Equal(0, AudioListener.volume);
		Play.Click("Settings");
		Assert.Contains("Вася", Play.Shown("Quality"));
		Play.Click("Sound_ON");
		Assert.Equal(1, AudioListener.volume);
		Play.Click("Quality", "Хорошая");
		Play.Restart();
		Assert.Equal(3, QualitySettings.GetQualityLevel());
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void StageIsBoughtWithEnoughPointsAndStarts()
	{
		// A stage costs 990 points. Exactly 990 buys it and leaves 0, while 989 in the next test
		// buys nothing.
		Play.Menu("HEAD_SCOREs", "990");
		Play.Click("Begin");
		Assert.Contains("990", Play.Shown("Label_cost_stage"));
		Play.Click("Buy");
		Assert.Equal(1, Play.Saved("LvL1_open"));
		Assert.Equal(0, Play.Saved("HEAD_SCOREs"));
		Play.Click("Modul");
		// Stage 1 is to load scene 2, as stage 2 loads scene 3 in a later test.
		Assert.Equal(3, MainMenuS.window_m);
		Assert.Equal(2, SelectLeveL.CountLoadLvL);
	}

	[Fact]
	public void StageStaysShutWithTooFewPoints()
	{
		Play.Menu("HEAD_SCOREs", "989");
		Play.Click("Begin");
		Play.Click("Buy");
		Assert.Equal(0, Play.Saved("LvL1_open"));
		Assert.Equal(989, Play.Saved("HEAD_SCOREs"));
		Assert.Null(Play.Button("Modul"));
	}

	[Fact]
	public void StageBrowsingIsClampedAndShowsRating()
	{
		Play.Menu("LvL2_open", "1", "LvL_2_Smile", "3");
		Play.Click("Begin");
		// Left from stage 1 stays on 1, and right stops at 5. A swipe of 300 from 900 to 600 moves
		// one stage on, and 151 from 600 to 751 moves one back. A swipe of 150 or 149 moves
		// nothing.
		Play.Click("Arrow_left");
		Assert.Contains("Этап 1", Play.Shown("Label_stage"));
		Assert.DoesNotContain("at SelectLeveL.Update(", Play.Errors);
		Engine.Swipe(900, 600);
		Engine.Run(0.1f);
		Assert.Contains("Этап 2", Play.Shown("Label_stage"));
		Assert.Contains("Smile_3", Play.Shown("Smile_3"));
		for (int i = 0; i < 5; i++) Play.Click("Arrow_right");
		Assert.Contains("Этап 5", Play.Shown("Label_stage"));
		Engine.Swipe(600, 751);
		Engine.Run(0.1f);
		Assert.Contains("Этап 4", Play.Shown("Label_stage"));
		Engine.Swipe(600, 750);
		Engine.Swipe(750, 601);
		Engine.Run(0.1f);
		Assert.Contains("Этап 4", Play.Shown("Label_stage"));
		Play.Click("Back");
		Assert.Equal(1, MainMenuS.window_m);
	}

	[Fact]
	public void GoLoadsTheChosenStageWithTheChosenModule()
	{
		// With NfPM 2 and module 2 bought, one right arrow reaches module 2. GO then loads stage 2
		// as scene 3 and saves 3 as LastLvL.
		Play.Menu("LvL2_open", "1", "modul_2_open", "1", "NfPM", "2");
		Play.Click("Begin");
		Play.Click("Arrow_right");
		Play.Click("Modul");
		Play.Click("Arrow_right");
		Assert.Contains("Modul_2_open", Play.Shown("Modul_2_open"));
		Assert.DoesNotContain("at SelectModuL.Update(", Play.Errors);
		Play.Click("GO");
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal("Modul_2(Clone)", Play.Player.name);
		Assert.Equal(3, Play.Saved("LastLvL"));
	}

	[Fact]
	public void ModuleSelectShowsModuleThreeInTheSecondSlotWhenOnlyItIsBought()
	{
		// With only module 3 bought, three right arrows still end on module 3.
		Play.Menu("LvL1_open", "1", "modul_3_open", "1", "NfPM", "2");
		Play.Click("Begin");
		Play.Click("Modul");
		for (int i = 0; i < 3; i++) Play.Click("Arrow_right");
		Assert.Contains("Modul_3_open", Play.Shown("Modul_3_open"));
		Play.Click("GO");
		Assert.Equal("Modul_3(Clone)", Play.Player.name);
	}

	[Fact]
	public void LastStageButtonLoadsTheLastStageReached()
	{
		// window_m 31 is the module page for the last stage. GO loads scene 4 from LastLvL 4 and
		// clears PressLoadLastLvL.
		Play.Menu("LastLvL", "4");
		Play.Click("LoadLastLvL");
		Assert.Equal(31, MainMenuS.window_m);
		Assert.DoesNotContain("at SelectModuLforLastLvL.Update(", Play.Errors);
		Play.Click("GO");
		Assert.Equal(4, Application.loadedLevel);
		Assert.False(MainMenuS.PressLoadLastLvL);
	}

	[Fact]
	public void LoadingSceneWaitsForTheAdsAndRaisesTheLastStage()
	{
		// With AdsLoad at 0, the loading scene (1) holds even after a second and has already
		// raised LastLvL from 1 to 2. Setting AdsLoad to 1 lets it go on to scene 2.
		Play.Menu("LvL1_open", "1", "LastLvL", "1");
		AdsShow.AdsLoad = 0;
		Play.Click("Begin");
		Play.Click("Modul");
		Play.Click("GO");
		Engine.Run(1);
		Assert.Equal(1, Application.loadedLevel);
		Assert.Contains("CompanyName", Play.Shown("CompanyName"));
		Assert.Equal(2, Play.Saved("LastLvL"));
		AdsShow.AdsLoad = 1;
		Engine.Run(0.1f);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void HelpPagesWrapAround()
	{
		// Help pages wrap around. Left from the first page reaches the last; two rights from there
		// reach the second page; a swipe from 400 to 600 goes back to the first.
		Play.Menu();
		Play.Click("Helps");
		Assert.Contains("Coints(Валюта игры)", Play.Shown("Label_Name"));
		Assert.DoesNotContain("at Help.Update(", Play.Errors);
		Play.Click("Arrow_left");
		Assert.Single(Play.Shown("JumpPlatform"));
		Play.Click("Arrow_right");
		Play.Click("Arrow_right");
		Assert.Contains("Число раз гибели модуля", Play.Shown("Label_Name"));
		Engine.Swipe(400, 600);
		Engine.Run(0.1f);
		Assert.Contains("Coints(Валюта игры)", Play.Shown("Label_Name"));
		Play.Click("Back");
		Assert.Equal(1, MainMenuS.window_m);
	}
}
