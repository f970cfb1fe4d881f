/*
 * Checks the stage scenes, reached from a seeded menu through Play.ToStage or the menu's own
 * buttons. Tag hits on the player act as touching ground, pickups, the death line and the finish.
 * After each, the tests read the player's Rigidbody, the saved values and the drawn labels.
 * Appodeal.OnScreen shows which ad a finish puts up.
 */
using AppodealAds.Unity.Api;
using UnityEngine;
using Xunit;

/// <summary>The stage scenes' jobs, reached from the menu as a player does.</summary>
public class StageTests
{
	/// <summary>
	/// Looked up on each use, so it follows Play.Player as it is at that moment.
	/// </summary>
	static Rigidbody Body { get { return Play.Player.GetComponent<Rigidbody>(); } }

	[Fact]
	public void JumpsAndDashesFollowTheirTimers()
	{
		Play.Menu("LvL1_open", "1", "BDusher_buy", "1");
		Play.ToStage(1);
		Play.Click("JumpButtonSkin");
		Assert.Equal(0, Body.velocity.y);
		// No jump happens before touching ground. The first jump gives 14 upward and a press
		// straight after changes nothing. 0.4 seconds later a second jump gives 24, and 0.5
		// seconds after that a third does nothing.
		Play.Hit("ground");
		Play.Click("JumpButtonSkin");
		Assert.Equal(14, Body.velocity.y);
		Play.Click("JumpButtonSkin");
		Assert.Equal(14, Body.velocity.y);
		Engine.Run(0.4f);
		Play.Click("JumpButtonSkin");
		Assert.Equal(24, Body.velocity.y);
		Engine.Run(0.5f);
		Play.Click("JumpButtonSkin");
		Assert.Equal(24, Body.velocity.y);
		// A dash sets z speed to 10 and shrinks the dash bar below DUSHER_ICON_W. Dash and back
		// dash then wait on the timer, and after 10 seconds a back dash brings z to 0.
		Play.Click("DushButtonSkin");
		Assert.Equal(10, Body.velocity.z);
		Assert.True(GUI.Drawn.Find(d => d.name == "barDusher").rect.width < SizeGUI.DUSHER_ICON_W);
		Play.Click("DushButtonSkin");
		Play.Click("BackDushButtonSkin");
		Assert.Equal(10, Body.velocity.z);
		Engine.Run(10);
		Play.Click("BackDushButtonSkin");
		Assert.Equal(0, Body.velocity.z);
	}

	[Fact]
	public void BackDashNeedsBuying()
	{
		Play.Menu("LvL1_open", "1");
		Play.ToStage(1);
		Assert.NotNull(Play.Button("DushButtonSkin"));
		Assert.Null(Play.Button("BackDushButtonSkin"));
	}

	[Fact]
	public void OneBeaconPerStageLoadCostsOne()
	{
		// Two presses in one stage place a single beacon and take only one of the two.
		Play.Menu("LvL1_open", "1", "MAJAK_COUNT", "2");
		Play.ToStage(1);
		Play.Click("Majak_button");
		Play.Click("Majak_button");
		Assert.Equal(1, Play.Saved("MAJAK_COUNT"));
		Assert.Single(Engine.Objects.FindAll(o => o.name == "Majak(Clone)"));
		Assert.Contains("x1", Play.Shown("SkinMajak"));
	}

	[Fact]
	public void PickupsAndDeathsCountOnceEach()
	{
		// A jumpr shows 1, and an energy pickup takes 5 from 12 once only. Each of three deaths
		// adds one death and one spent energy (4 to 7 deaths, 7 to 10 energy), ending on the
		// GoMenu screen. Repeat reloads scene 2 with the controls back.
		Play.Menu("LvL1_open", "1", "DEAD_COUNT_ENERGYs", "12", "DEAD_COUNTs", "4");
		Play.ToStage(1);
		Play.Hit("jumpr");
		Assert.Equal("1", Play.Shown("SkinGUI")[0]);
		Play.Hit("Energys");
		Assert.Equal(7, Play.Saved("DEAD_COUNT_ENERGYs"));
		Play.Hit("Energys");
		Assert.Equal(7, Play.Saved("DEAD_COUNT_ENERGYs"));
		for (int i = 0; i < 3; i++) Play.Hit("dead_line");
		Assert.Equal(7, Play.Saved("DEAD_COUNTs"));
		Assert.Equal(10, Play.Saved("DEAD_COUNT_ENERGYs"));
		Assert.Equal(3, Play.Saved("CountDeadPlayer"));
		Assert.NotNull(Play.Button("GoMenu"));
		Assert.Null(Play.Button("PauseSkin"));
		Assert.Null(Play.Button("JumpButtonSkin"));
		Play.Click("Repeat");
		Assert.Equal(2, Application.loadedLevel);
		Assert.Null(Play.Button("Repeat"));
		Assert.NotNull(Play.Button("JumpButtonSkin"));
	}

	/// <summary>
	/// A pickup takes up to 5 and stops at 0, so 6 gives 1. 99 plus one death is 100, giving 95,
	/// while 99 plus two deaths is 101, which is left alone.
	/// </summary>
	[Theory]
	[InlineData(0, 0, 0)]
	[InlineData(5, 0, 0)]
	[InlineData(6, 0, 1)]
	[InlineData(99, 1, 95)]
	[InlineData(99, 2, 101)]
	public void EnergyPickupGivesBackFiveAtMost(int spent, int deaths, int left)
	{
		Play.Menu("LvL1_open", "1", "DEAD_COUNT_ENERGYs", spent.ToString());
		Play.ToStage(1);
		for (int i = 0; i < deaths; i++) Play.Hit("dead_line");
		Play.Hit("Energys");
		Assert.Equal(left, Play.Saved("DEAD_COUNT_ENERGYs"));
	}

	[Fact]
	public void FinishSavesScoreAndPlayTime()
	{
		Play.Menu("LvL1_open", "1", "LvL2_open", "1", "HEAD_SCOREs", "100");
		Play.ToStage(2);
		for (int i = 0; i < 5; i++) Play.Hit("jumpr");
		Engine.Run(3);
		Play.Hit("finish");
		// The label reads like 0м:3с, and the substring takes the digits between "м:" and "с".
		// Five jumprs give 5 × 12 × 2 = 120, and 3 seconds add 9216 / 3 = 3072, for a score of
		// 3192.
		string time = Play.Shown("StatLabel_2")[0];
		int seconds = int.Parse(time.Substring(3, time.Length - 4));
		int score = 5 * 12 * 2 + 9216 / seconds;
		Assert.Equal(new[] { score.ToString() }, Play.Shown("ScoreLabel"));
		Assert.Equal(100 + score, Play.Saved("HEAD_SCOREs"));
		Assert.Equal(seconds, Play.Saved("TimePlay"));
		Assert.Equal(2, Play.Saved("LvL_2_Smile"));
		Play.Click("NextLevel");
		Assert.Equal(3, Application.loadedLevel);
		Play.Click("GoMenu");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Contains((100 + score).ToString(), Play.Shown("Score_Border"));
	}

	/// <summary>
	/// Rating 3 needs 16 jumprs on stage 1, 26 on stage 2, 24 on stage 3, 23 on stage 4 and 26 on
	/// stage 5. On stages 1 and 2, a rating of 1 needs no more than 3 and 4 jumprs.
	/// </summary>
	[Theory]
	[InlineData(1, 3, 1)]
	[InlineData(1, 4, 2)]
	[InlineData(1, 15, 2)]
	[InlineData(1, 16, 3)]
	[InlineData(2, 4, 1)]
	[InlineData(2, 5, 2)]
	[InlineData(2, 25, 2)]
	[InlineData(2, 26, 3)]
	[InlineData(3, 23, 2)]
	[InlineData(3, 24, 3)]
	[InlineData(4, 22, 2)]
	[InlineData(4, 23, 3)]
	[InlineData(5, 25, 2)]
	[InlineData(5, 26, 3)]
	public void RatingFollowsJumprsPerStage(int stage, int jumprs, int rating)
	{
		Play.Menu("LvL" + stage + "_open", "1");
		Play.ToStage(stage);
		for (int i = 0; i < jumprs; i++) Engine.Hit(Play.Player, "jumpr");
		Engine.Run(1);
		Play.Hit("finish");
		Assert.Equal(rating, Play.Saved("LvL_" + stage + "_Smile"));
	}

	[Fact]
	public void PlayTimeCountsEachSecondOnce()
	{
		Play.Menu("LvL1_open", "1");
		Play.ToStage(1);
		// Three stretches of 10 seconds around two deaths must each count once, so the total sits
		// near 30.
		Engine.Run(10);
		Play.Hit("dead_line");
		Engine.Run(10);
		Play.Hit("dead_line");
		Engine.Run(10);
		Play.Hit("finish");
		Assert.InRange(Play.Saved("TimePlay"), 29, 31);
	}

	[Fact]
	public void NextStageCountsFromTheLastStageLoaded()
	{
		// NextLevel counts from the stage loaded through LastLvL (3 to 4) and saves 4. Repeat then
		// replays scene 4.
		Play.Menu("LastLvL", "3", "LvL3_open", "1");
		Play.Click("LoadLastLvL");
		Play.Click("GO");
		Assert.Equal(3, Application.loadedLevel);
		Engine.Run(1);
		Play.Hit("finish");
		Play.Click("NextLevel");
		Assert.Equal(4, Application.loadedLevel);
		Assert.Equal(4, Play.Saved("LastLvL"));
		Engine.Run(1);
		Play.Hit("finish");
		Play.Click("Repeat");
		Assert.Equal(4, Application.loadedLevel);
		Assert.Null(Play.Button("Repeat"));
	}

	/// <summary>
	/// One death lifts CountDeadPlayer to 5 before the finish. API level 19 then gets an
	/// interstitial, while API 10 or a non-Android system gets a banner, and the count resets to 0.
	/// Starting from 3, the count only reaches 4, so no ad shows. The banner is gone once the
	/// player is back in the menu.
	/// </summary>
	[Theory]
	[InlineData("Linux", 4, Appodeal.BANNER_BOTTOM)]
	[InlineData("Android OS 4.0.4 / API-10 (IMM76D)", 4, Appodeal.BANNER_BOTTOM)]
	[InlineData("Android OS 4.4.2 / API-19 (KOT49H)", 4, Appodeal.INTERSTITIAL)]
	[InlineData("Android OS 4.4.2 / API-19 (KOT49H)", 3, 0)]
	public void AdAtAFinishAfterFiveDeathsFollowsTheApiLevel(string os, int deathsBefore, int ad)
	{
		Play.Menu("LvL1_open", "1", "CountDeadPlayer", deathsBefore.ToString());
		SystemInfo.operatingSystem = os;
		Play.ToStage(1);
		Play.Hit("dead_line");
		Play.Click("Repeat");
		Engine.Run(1);
		Play.Hit("finish");
		Assert.Equal(ad == 0 ? 0 : 1, Appodeal.OnScreen.Count);
		Assert.True(ad == 0 || Appodeal.OnScreen.Contains(ad));
		Assert.Equal(ad == 0 ? deathsBefore + 1 : 0, Play.Saved("CountDeadPlayer"));
		Play.Click("GoMenu");
		Assert.DoesNotContain(Appodeal.BANNER_BOTTOM, Appodeal.OnScreen);
	}

	[Fact]
	public void PauseStopsTimeAndSwapsCameras()
	{
		// Pause sets timeScale to 0, moves sound from camera 1 to camera 2 and freezes the clock.
		// Muting saves Sound_On as 1, and ButtonPlay undoes the camera swap.
		Play.Menu("LvL1_open", "1");
		Play.ToStage(1);
		GamePause pause = Engine.Objects.Find(o => o.GetComponent<GamePause>() != null).GetComponent<GamePause>();
		Play.Click("PauseSkin");
		Assert.Equal(0, Time.timeScale);
		Assert.False(pause.MainCamera_1.enabled);
		Assert.True(pause.MainCamera_2.GetComponent<AudioListener>().enabled);
		Assert.Null(Play.Button("JumpButtonSkin"));
		string clock = Play.Shown("SkinGUI")[1];
		Engine.Run(3);
		Assert.Equal(clock, Play.Shown("SkinGUI")[1]);
		Play.Click("Sound_OFF");
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal(1, Play.Saved("Sound_On"));
		Play.Click("ButtonPlay");
		Assert.Equal(1, Time.timeScale);
		Assert.True(pause.MainCamera_1.GetComponent<AudioListener>().enabled);
		Assert.False(pause.MainCamera_2.enabled);
		Assert.NotNull(Play.Button("JumpButtonSkin"));
	}

	[Fact]
	public void FireButtonLaunchesOneRocketPerPress()
	{
		// Module 3 has a fire button with an empty name. Each press launches one rocket moving
		// forward in z, and none appear without a press.
		Play.Menu("LvL1_open", "1", "modul_3_open", "1", "NfPM", "2");
		Play.Click("Begin");
		Play.Click("Modul");
		Play.Click("Arrow_right");
		Play.Click("GO");
		Play.Click("");
		Assert.Single(Engine.Objects.FindAll(o => o.name == "Raketa(Clone)"));
		Engine.Run(1);
		Assert.Single(Engine.Objects.FindAll(o => o.name == "Raketa(Clone)"));
		Play.Click("");
		Assert.Equal(2, Engine.Objects.FindAll(o => o.name == "Raketa(Clone)").Count);
		Assert.True(Engine.Objects.Find(o => o.name == "Raketa(Clone)").GetComponent<Rigidbody>().velocity.z > 0);
	}

	[Fact]
	public void StageClockStartsAtZero()
	{
		Play.Menu("LvL1_open", "1");
		Play.ToStage(1);
		Assert.Equal("0м:0с", Play.Shown("SkinGUI")[1]);
	}
}
