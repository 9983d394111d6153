/*
 * Drives the old upgrade menu and the old level-complete screen in a fresh player process each
 * time. Loading NormalLevelcomplete first credits the cash that the upgrade purchases then spend.
 */
using Xunit;
using static Play;

public class OldScreenTests
{
	[Fact]
	public void OldUpgradeMenuShowsCostsAndBuysWithEarnedCash()
	{
		// The level-complete screen gives 1500 cash. Bike3 shows at alpha 0.3 as locked. Clicking
		// Level2 leaves Levelselection at (0, 0, 0), while Level1 moves it to y -1 and brings
		// Upgradepage in. Bike3 costs 25000, so Buy shows "NO CASH". Helmet7 costs exactly 1500,
		// so buying it leaves 0 cash and lights Helmet7 to alpha 1.
		string o = Run("load NormalLevelcomplete", "load Menu_OLD", "wait 1", "show Bike3", "click Level2", "wait 1.5", "show Levelselection", "click Level1", "wait 1.5", "show Levelselection", "show Upgradepage",
			"click Bike3", "show Cost", "show Buy", "show Bikedetails", "click Buy", "show Cost", "click Helmet7", "show Cost", "show helmet",
			"click Buy", "wait 1", "show Earnedcash", "show Helmet7", "show helmet", "prefs");
		Assert.Contains("alpha 0.3", Shown(o, "Bike3")[0]);
		Assert.Contains("position (0, 0, 0)", Shown(o, "Levelselection")[0]);
		Assert.Contains("position (0, -1, 0)", Shown(o, "Levelselection")[1]);
		Assert.Contains("position (0, 0, 0)", Shown(o, "Upgradepage")[0]);
		Assert.Contains("text \"25000\"", Shown(o, "Cost")[0]);
		Assert.Contains("texture BUY", Shown(o, "Buy")[0]);
		Assert.Contains("texture Bike3details", Shown(o, "Bikedetails")[0]);
		Assert.Contains("text \"NO CASH\"", Shown(o, "Cost")[1]);
		Assert.Contains("text \"1500\"", Shown(o, "Cost")[2]);
		Assert.Contains("texture Helmet7", Shown(o, "helmet")[0]);
		Assert.Contains("text \"0\"", Shown(o, "Earnedcash")[0]);
		Assert.Contains("alpha 1", Shown(o, "Helmet7")[0]);
		// The unlock strings hold one character per item: Helmet7 sets the seventh character, and
		// Bikesunlocked stays as it was because the bike purchase was refused.
		Assert.Equal("100000100", Pref(o, "Helmetsunlocked"));
		Assert.Equal("100000000", Pref(o, "Bikesunlocked"));
	}

	[Fact]
	public void OldLevelCompleteShowsScoresAddsHalfToCashAndButtonsAnswerAfterThreeSeconds()
	{
		// With no level played, score and flips read 0, the time bonus is 3000 and the total is
		// 3000. Half of that total, 1500, is shown and saved as Earnedcash.
		string o = Run("load NormalLevelcomplete", "show Scorelevel", "show Flipsscore", "show Timebonus", "show Totallevelscore", "show Cash",
			"click Next", "wait 0.1", "prefs");
		Assert.Contains("text \"0\"", Shown(o, "Scorelevel")[0]);
		Assert.Contains("text \"0\"", Shown(o, "Flipsscore")[0]);
		Assert.Contains("text \"3000\"", Shown(o, "Timebonus")[0]);
		Assert.Contains("text \"3000\"", Shown(o, "Totallevelscore")[0]);
		Assert.Contains("text \"1500\"", Shown(o, "Cash")[0]);
		Assert.Equal("1500", Pref(o, "Earnedcash"));
		// Next clicked at once must not change scene. After 3.5 seconds Next, Home and Createnew
		// load Menu; the "\n" keeps this from matching a longer scene name. Replay tries LEVEL0,
		// which the player reports cannot be loaded.
		Assert.DoesNotContain("-- scene Menu", o);
		Assert.Contains("-- scene Menu\n", Run("load NormalLevelcomplete", "wait 3.5", "click Next", "wait 0.1"));
		Assert.Contains("-- scene Menu\n", Run("load NormalLevelcomplete", "wait 3.5", "click Home", "wait 0.1"));
		Assert.Contains("-- scene Menu\n", Run("load NormalLevelcomplete", "wait 3.5", "click Createnew", "wait 0.1"));
		Assert.Contains("Scene 'LEVEL0' couldn't be loaded", Run("load NormalLevelcomplete", "wait 3.5", "click Replay", "wait 0.1"));
	}
}
