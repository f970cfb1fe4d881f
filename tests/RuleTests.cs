/*
 * Checks the rules under the scenes: how SV codes saved ints, what SV's loads give on missing or
 * non-numeric entries, and SizeGUI's sizes per screen width.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules under the jobs: the held form of numbers, saved values, GUI sizes.</summary>
public class RuleTests
{
	[Theory]
	[InlineData(1)]
	[InlineData(2000)]
	[InlineData(-5)]
	[InlineData(int.MaxValue)]
	[InlineData(int.MinValue)]
	public void HeldFormDiffersAndGivesTheValueBack(int value)
	{
		// Every nonzero value, including int.MinValue and int.MaxValue, must change when coded and
		// come back unchanged.
		Assert.NotEqual(value, SV.InCode(value));
		Assert.Equal(value, SV.DeCode(SV.InCode(value)));
	}

	[Fact]
	public void ZeroIsHeldAsZero()
	{
		Assert.Equal(0, SV.InCode(0));
		Assert.Equal(0, SV.DeCode(0));
	}

	[Fact]
	public void SavedValuesReadZeroOrEmptyWhereNothingNumericIsSaved()
	{
		// A non-numeric Quality reads as 0, as do missing ints and floats. A missing string reads
		// as empty, and 7.5 reads back as a float.
		Play.Launch("Quality", "abc", "TimerReDusher", "7.5");
		Assert.Equal(0, SV.LoadInt("Quality"));
		Assert.Equal(0, SV.LoadInt("NfPM"));
		Assert.Equal(string.Empty, SV.LoadString("NamePlayer"));
		Assert.Equal(7.5f, SV.LoadFloat("TimerReDusher"));
		Assert.Equal(0f, SV.LoadFloat("Molny_10_Cost"));
	}

	/// <summary>
	/// The brackets end at 480, 860, 1279 and 1919, and 1920 or wider shares the top sizes. The
	/// Begin button's width follows SIZE_NAVIAGTION.
	/// </summary>
	[Theory]
	[InlineData(480, 48, 64, 25)]
	[InlineData(481, 60, 76, 25)]
	[InlineData(860, 60, 76, 25)]
	[InlineData(861, 68, 88, 30)]
	[InlineData(1279, 68, 88, 30)]
	[InlineData(1280, 94, 120, 35)]
	[InlineData(1919, 94, 120, 35)]
	[InlineData(1920, 127, 144, 55)]
	[InlineData(4096, 127, 144, 55)]
	public void SizesFollowTheScreenWidthBrackets(int width, int navigation, int control, int board)
	{
		Play.Menu();
		Screen.width = width;
		Engine.Run(0.1f);
		Assert.Equal(navigation, SizeGUI.SIZE_NAVIAGTION);
		Assert.Equal(control, SizeGUI.CONTROL);
		Assert.Equal(board, SizeGUI.SCORE_BOARD_H);
		Assert.Equal(navigation, Play.Button("Begin").rect.width);
	}
}
