/*
 * Each test starts a fresh player process through Run, feeds it a script of commands (wait, show,
 * click, drag, button, load, touch, prefs) and reads the printed output. Shown(o, name)[i] is the
 * i-th printed state line for that object, so the order of show commands in a script fixes which
 * index each assert reads. Pref reads the "key = value" lines that a prefs command prints, and
 * returns null when the key is absent. The scripts cover the start of the main menu, the daily
 * bonus, the world and level pickers, the upgrade stage, outfits, the turning garage, the menu
 * buttons and the race fee.
 */
using System.Linq;
using Xunit;
using static Play;

public class MenuTests
{
	[Fact]
	public void MenuStartSavesDefaultsPlaysMusicAndOpensButtonsAfterThreeSeconds()
	{
		// playBtn is shown once at start and once after 5 seconds, so index 0 is the state before
		// buttons take clicks and index 1 the state after.
		string o = Run("show playBtn", "wait 5", "show playBtn", "show Camera", "show MUSICSOURCE", "show Bangsound", "prefs");
		// Five worlds each get level data "1" and a 15-character star string of zeros.
		for (int i = 1; i <= 5; i++)
		{
			Assert.Equal("1", Pref(o, "BsLevelData" + i));
			Assert.Equal(new string('0', 15), Pref(o, "LevelStarsData" + i));
		}
		Assert.Equal("0", Pref(o, "SavedGameCoins"));
		Assert.Equal("0", Pref(o, "InAppStarCount"));
		// Only the leading "0,1,1" is checked, so later fields of the daily bonus string can vary.
		Assert.StartsWith("0,1,1", Pref(o, "DailyBonusData"));
		Assert.Contains("takes clicks False", Shown(o, "playBtn")[0]);
		Assert.Contains("takes clicks True", Shown(o, "playBtn")[1]);
		Assert.Contains("position (0, 0, -8)", Shown(o, "Camera")[0]);
		Assert.Contains("sound playing", Shown(o, "MUSICSOURCE")[0]);
		Assert.Contains("sound playing", Shown(o, "Bangsound")[0]);
	}

	[Fact]
	public void DailyBonusShowsOnFirstStartOnly()
	{
		// load MainMenu restarts the scene inside the same process, so the second show reads the
		// page on a second start. It must be hidden there, with the index left at 1.
		string o = Run("wait 2", "show DailyBonusPage", "load MainMenu", "wait 2", "show DailyBonusPage", "prefs");
		Assert.Contains(": active", Shown(o, "DailyBonusPage")[0]);
		Assert.Contains(": inactive", Shown(o, "DailyBonusPage")[1]);
		Assert.Equal("1", Pref(o, "DailyBonusIndex"));
	}

	[Fact]
	public void PlayOpensWorldPickerWithStarTotalAndLocks()
	{
		// The first click comes at time zero, before buttons answer, so All_Worlds must stay
		// hidden; the click after wait 4 opens it. The lock lines are read by their last name
		// part, so they come back in script order: worlds 1, 2 and 5.
		string o = Run("click playBtn", "show All_Worlds", "wait 4", "click playBtn", "show All_Worlds", "show Menu_Set", "show TotalStarCount",
			"show World_1/Lock_N_Unlock", "show World_2/Lock_N_Unlock", "show World_5/Lock_N_Unlock", "show World_1/Stars", "show Btnsound");
		Assert.Contains(": inactive", Shown(o, "All_Worlds")[0]);
		Assert.Contains(": active", Shown(o, "All_Worlds")[1]);
		Assert.Contains(": inactive", Shown(o, "Menu_Set")[0]);
		// "0 / 225" is the star total that all-zero star strings should give.
		Assert.Contains("text \"0 / 225\"", Shown(o, "TotalStarCount")[0]);
		// World 1 has its lock hidden, while worlds 2 and 5 stay locked.
		Assert.Equal(new[] { false, true, true }, Shown(o, "Lock_N_Unlock").Select(l => l.Contains(": active")));
		Assert.Contains("text \"0\"", Shown(o, "Stars")[0]);
		Assert.Contains("sound playing", Shown(o, "Btnsound")[0]);
	}

	[Fact]
	public void WorldOpensLevelPickerWithLocksAndBackGoesToMenu()
	{
		// The level picker opened from World_1 must hide the world picker, and Wrld_Back must
		// return to Menu_Set and hide the level picker again.
		string o = Run("wait 4", "click playBtn", "click World_1", "wait 1", "show Levels_water", "show All_Worlds", "show Level_1/Lock_N_Unlock",
			"show Level_2/Lock_N_Unlock", "show Level_15/Lock_N_Unlock", "show Level_1/Star1", "click Wrld_Back", "show Menu_Set", "show Levels_water");
		Assert.Contains(": active", Shown(o, "Levels_water")[0]);
		Assert.Contains(": inactive", Shown(o, "All_Worlds")[0]);
		// Level 1 is open, and levels 2 and 15 are locked. Star1 is hidden because no stars were
		// earned.
		Assert.Equal(new[] { false, true, true }, Shown(o, "Lock_N_Unlock").Select(l => l.Contains(": active")));
		Assert.Contains(": inactive", Shown(o, "Star1")[0]);
		Assert.Contains(": active", Shown(o, "Menu_Set")[0]);
		Assert.Contains(": inactive", Shown(o, "Levels_water")[1]);
	}

	[Fact]
	public void LockedWorldOrLevelAndSwipeTakeNoClick()
	{
		// A click on the locked World_2 and a 200-pixel drag across World_1 must not open the
		// level picker. After World_1 does open it, a click on the locked Level_2 and a drag on
		// Level_1 must not open Upgrade_Stage.
		string o = Run("wait 4", "click playBtn", "click World_2", "drag World_1 200", "wait 1", "show Levels_water",
			"click World_1", "wait 1", "click Level_2", "drag Level_1 -200", "wait 1", "show Upgrade_Stage");
		Assert.Contains(": inactive", Shown(o, "Levels_water")[0]);
		Assert.Contains(": inactive", Shown(o, "Upgrade_Stage")[0]);
	}

	[Fact]
	public void LevelOpensUpgradeStageWhereBikesTurnAndRideLoadsTheLevelThroughLoading()
	{
		// Next_Bike shows Bike2 and Prev_Bike goes back to Bike1. Ride must save SelectedLevel 1
		// and pass through the Loading scene.
		string o = Run("wait 4", "click playBtn", "click World_1", "wait 1", "click Level_1", "wait 1", "show Upgrade_Stage", "show Camera",
			"click Next_Bike", "show Bike2", "click Prev_Bike", "show Bike1", "click Ride", "wait 1", "prefs");
		Assert.Contains(": active", Shown(o, "Upgrade_Stage")[0]);
		Assert.Contains("field of view 41", Shown(o, "Camera")[0]);
		Assert.Contains(": active", Shown(o, "Bike2")[0]);
		Assert.Contains(": active", Shown(o, "Bike1")[0]);
		// The "\n" requires InGameNew to be the very next scene line after Loading.
		Assert.Contains("-- scene Loading\n-- scene InGameNew", o);
		Assert.Equal("1", Pref(o, "SelectedLevel"));
	}

	[Fact]
	public void OutfitIsBoughtOnlyWhenTheMoneyCoversItAndStaysChosen()
	{
		// The same three button calls are used twice. The first attempt, with starting money,
		// shows price 300 and keeps pricePatch up with totalPrice 0. After level 1 is finished and
		// the player returns home, the second attempt must hide pricePatch and show totalPrice
		// 100.
		string[] jacket = { "button OutFitSelection CheckCurrentOutfit 1", "button OutFitSelection ChangeCurrentJacket 1", "button OutFitSelection CheckPurchase" };
		string o = Run(new[] { "wait 4" }.Concat(jacket).Concat(new[] { "show itemPriceTxt", "show pricePatch", "show totalPrice", "load MainMenu" })
			.Concat(ToLevel1).Concat(new[] { "touch LevelFinishTrigger BikeCollisionBody", "wait 4", "button LevelComplte_BikeMaster HomeBtnFun", "wait 1" })
			.Concat(jacket).Concat(new[] { "show pricePatch", "show totalPrice", "load MainMenu", "show Jacket2", "prefs" }).ToArray());
		Assert.Contains("text \"300\"", Shown(o, "itemPriceTxt")[0]);
		Assert.Contains(": active", Shown(o, "pricePatch")[0]);
		Assert.Contains("text \"0\"", Shown(o, "totalPrice")[0]);
		Assert.Contains(": inactive", Shown(o, "pricePatch")[1]);
		Assert.Contains("text \"100\"", Shown(o, "totalPrice")[1]);
		// After a menu reload the chosen jacket stays on: index 1 is shown as object Jacket2 and
		// saved as SelectedJacket 1 and jacket1 "true".
		Assert.Contains(": active", Shown(o, "Jacket2")[0]);
		Assert.Equal("1", Pref(o, "SelectedJacket"));
		Assert.Equal("true", Pref(o, "jacket1"));
	}

	[Fact]
	public void DraggingTheBikeTurnsTheGarageAndItSlowsAfterRelease()
	{
		string o = Run("wait 4", "drag \"BIKE OBJECT\" 200", "show CamPoint", "wait 1", "show CamPoint", "wait 5", "show CamPoint",
			"drag Menu_Set 200", "wait 1", "show CamPoint");
		// The Y angle is taken from "rotation (0, Y, ...)" and parsed with the invariant culture,
		// so the decimal point parses on any locale.
		float[] y = Shown(o, "CamPoint").Select(l => float.Parse(l.Split("rotation (0, ")[1].Split(',')[0], System.Globalization.CultureInfo.InvariantCulture)).ToArray();
		// The angle passes 300 after the drag and keeps falling. Its drop in the first second is
		// larger than its drop over the next five, so the turn slows after release.
		Assert.True(y[0] > 300 && y[1] < y[0] && y[2] < y[1]);
		Assert.True(y[0] - y[1] > y[1] - y[2]);
		// A drag on Menu_Set must not turn the garage: y[3] equals y[2] to one decimal place.
		Assert.Equal(y[2], y[3], 1);
	}

	[Fact]
	public void MenuButtonsOpenTheirPages()
	{
		// Each "button Component Method args" line calls a menu method directly, and both flags of
		// OpenWorldSelection are tried. GotoScene must load LevelEditor within 0.1 seconds.
		string o = Run("wait 4", "button Menu_BikeMaster OpenSettings", "show Settings_BikeMaster", "show Menu_BikeMaster",
			"button Menu_BikeMaster OpenUserLevels", "button Menu_BikeMaster OpenLevelSelection", "button Menu_BikeMaster OpenWorldSelection false",
			"button Menu_BikeMaster OpenWorldSelection true", "show UserLevels_BM", "show LevelSelection_BikeMaster", "show SelectWorld_BM",
			"show SelectMultiPlayerWorld", "button Menu_BikeMaster GotoScene", "wait 0.1");
		foreach (string page in new[] { "Settings_BikeMaster", "UserLevels_BM", "LevelSelection_BikeMaster", "SelectWorld_BM", "SelectMultiPlayerWorld" })
			Assert.Contains(": active", Shown(o, page)[0]);
		Assert.Contains(": inactive", Shown(o, "Menu_BikeMaster")[0]);
		Assert.Contains("-- scene LevelEditor", o);
	}

	[Fact]
	public void RaceWorldTakesItsFeeOrOpensTheStore()
	{
		// Choosing race world 5 opens the store. Choosing world 3 charges the fee and loads the
		// level.
		string o = Run("wait 4", "button Menu_BikeMaster OpenWorldSelection true", "button SelectMultiPlayerWorld SelectWorld 5", "show StorePage_BM",
			"prefs", "button SelectMultiPlayerWorld SelectWorld 3", "wait 1", "prefs");
		Assert.Contains(": active", Shown(o, "StorePage_BM")[0]);
		// The text before "-- scene Loading" holds the prefs printed after the store opened, and
		// no totalCoins_BM may be saved there yet.
		Assert.Null(Pref(o.Split("-- scene Loading")[0], "totalCoins_BM"));
		Assert.Contains("-- scene Loading\n-- scene InGameNew", o);
		// Only the prefs printed after InGameNew loads should show the charged total of 4500.
		Assert.Equal("4500", Pref(o.Split("-- scene InGameNew")[1], "totalCoins_BM"));
	}
}
