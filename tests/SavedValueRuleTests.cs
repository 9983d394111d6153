/*
 * Runs the game in the test process, so PlayerPrefs and static fields carry over between tests in
 * the shared "in-process game" collection. Tests therefore call DeleteAll and set the statics they
 * rely on first. Finish and Buy set up a finished level or an old-menu purchase from chosen saved
 * values.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

[Collection("in-process game")]
public class SavedValueRuleTests
{
	/// Plays the level to its finish in the given world, from the saved values the test set.
	static string Finish(int level, int world, params string[] commands)
	{
		// The level is set both as a saved value and as a static field, and multiplayer is
		// switched off, so the finish takes the single-player path.
		PlayerPrefs.SetInt("SelectedLevel", level);
		LevelSelection_BikeMaster.SelectedLevel = level;
		Menu_BikeMaster.IsMultiPlayer = false;
		SelectWorld_BM.selectedWorld = world;
		try
		{
			return InProcess(new[] { "load InGameNew", "touch LevelFinishTrigger BikeCollisionBody" }.Concat(commands).ToArray());
		}
		finally
		{
			// The world is put back to 1 even when the run throws, so later tests in the process
			// start in world 1.
			SelectWorld_BM.selectedWorld = 1;
		}
	}

	[Fact]
	public void WorldTwoKeepsItsUnlockCountApartFromWorldOne()
	{
		PlayerPrefs.DeleteAll();
		// World 1 already has 5 levels unlocked. Finishing level 1 in world 2 must leave that at 5
		// and raise world 2's own count to 2.
		PlayerPrefs.SetInt(PlayerPrefManager.levelsUnlocked, 5);
		Finish(1, 2);
		Assert.Equal(5, PlayerPrefManager.getIntVal(PlayerPrefManager.levelsUnlocked, 1));
		Assert.Equal(2, PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wb_Unlocked, 1));
	}

	[Fact]
	public void DailyBonusPastTheThirtiethStillShows()
	{
		PlayerPrefs.DeleteAll();
		// An index of 30 must still show the page without any exception text, and the index then
		// rises to 31.
		PlayerPrefs.SetInt(StoreManager.DailyBonusIndex, 30);
		string o = InProcess("load MainMenu", "wait 2", "show DailyBonusPage");
		Assert.DoesNotContain("Exception", o);
		Assert.Contains(": active", Shown(o, "DailyBonusPage")[0]);
		Assert.Equal(31, PlayerPrefs.GetInt(StoreManager.DailyBonusIndex));
	}

	[Fact]
	public void TwoCapturesAreBothKept()
	{
		// After Resetcapture, two captures 0.1 seconds apart must fill slots 0 and 1.
		InProcess("load InGameNew", "button capture Resetcapture", "button capture CapaturePic", "wait 0.1", "button capture CapaturePic", "wait 0.1");
		Assert.NotNull(capture.Photosarray[0]);
		Assert.NotNull(capture.Photosarray[1]);
	}

	[Fact]
	public void OnlyTheLastLevelShowsGameOver()
	{
		PlayerPrefs.DeleteAll();
		// Finishing level 15 in world 1 must show GameOver.
		string o = Finish(15, 1, "show GameOver");
		Assert.Contains(": active", Shown(o, "GameOver")[0]);
	}

	static string Buy(int cash, string item = "Jacket8")
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt(gameEnum.Earnedcash, cash);
		// Clicking Level1 opens the upgrade page before the item is picked and bought.
		return InProcess("load Menu_OLD", "click Level1", "wait 1.5", "click " + item, "click Buy", "show Cost", "show Earnedcash");
	}

	[Fact]
	public void PurchaseTakesExactlyTheCostAndRefusesOneCashShort()
	{
		// Jacket8 costs 3000. With 2999 the purchase is refused and Jerseyunlocked is unchanged.
		// With exactly 3000 the cash drops to 0 and the eighth character becomes 1.
		string o = Buy(2999);
		Assert.Contains("text \"NO CASH\"", Shown(o, "Cost")[0]);
		Assert.Equal("100000000", PlayerPrefs.GetString(gameEnum.Jerseyunlocked));
		o = Buy(3000);
		Assert.Contains("text \"0\"", Shown(o, "Earnedcash")[0]);
		Assert.Equal("100000010", PlayerPrefs.GetString(gameEnum.Jerseyunlocked));
		// Buying Pack4 must set countbike to 4.
		Buy(100000, "Pack4");
		Assert.Equal(4, Menu_OLD.countbike);
	}

	[Fact]
	public void TimeBonusIs1000WhenTimeFallsShortAndHalfTheTotalRoundedDownIsAdded()
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt(gameEnum.Earnedcash, 10);
		// Rest seconds of -5 give the 1000 time bonus, and the total is 1061. The cash becomes 10
		// + 1061 / 2 = 10 + 530 = 540, since integer division drops the half.
		Leveltarget.Scoretoassign = 41;
		Motorcycle_Controller.score = 2;
		Leveltarget.Timetoassign = 4;
		Leveltarget.roundedRestSeconds = -5;
		string o = InProcess("load NormalLevelcomplete", "show Timebonus", "show Totallevelscore");
		Assert.Contains("text \"1000\"", Shown(o, "Timebonus")[0]);
		Assert.Contains("text \"1061\"", Shown(o, "Totallevelscore")[0]);
		Assert.Equal(540, PlayerPrefs.GetInt(gameEnum.Earnedcash));
	}
}
