/*
 * Plays level 1 and a race through scripted sessions, most of them starting after the ToLevel1 or
 * Race command prefix. Each test checks the shown objects, the log lines and the saved prefs.
 * Assertions pick fields out of show lines by splitting strings. Some numbers are read against
 * those of another test, which holds only while each Run or RunAfter call begins from the same
 * saved state.
 */
using System.Linq;
using Xunit;
using static Play;

public class LevelTests
{
	const string Finish = "touch LevelFinishTrigger BikeCollisionBody";
	const string Bomb = "touch BombShape coll_front_wheel";

	[Fact]
	public void FinishingScoresUnlocksPaysAndOpensThePanelWithStarsTimeAndBadge()
	{
		string o = RunAfter(ToLevel1, "touch StarTrigger BikeCollisionBody", "wait 2", Finish, "show cheerSound", "wait 2.7",
			"show summaryTxt1", "show summaryTxt2", "show summaryTxt3", "show WinEffect(Clone)", "show LevelComplte_BikeMaster", "show LevelComplte_BikeMaster/Star1",
			"show LevelComplte_BikeMaster/Star2", "show timeTxt", "show LevelComplte_BikeMaster/textToShow", "show HomeBtn", "show NextBtn", "wait 0.8",
			"show HomeBtn", "show NextBtn", "show GameOver", "prefs");
		Assert.Contains("sound playing", Shown(o, "cheerSound")[0]);
		Assert.Contains("text \"400\"", Shown(o, "summaryTxt1")[0]);
		// The middle summary figure is checked only for lying within 50 to 499, not for an exact
		// value.
		int figure = int.Parse(Shown(o, "summaryTxt2")[0].Split("text \"")[1].TrimEnd('"'));
		Assert.InRange(figure, 50, 499);
		Assert.Contains("text \"400\"", Shown(o, "summaryTxt3")[0]);
		Assert.Contains(": active", Shown(o, "WinEffect(Clone)")[0]);
		Assert.Contains(": active", Shown(o, "LevelComplte_BikeMaster")[0]);
		// Only Star1 is expected on 2.7 s after the finish, although the saved stars string starts
		// with 3.
		Assert.Contains(": active", Shown(o, "Star1")[0]);
		Assert.Contains(": inactive", Shown(o, "Star2")[0]);
		Assert.Contains("text \"0:03\"", Shown(o, "timeTxt")[0]);
		Assert.Matches("text \"(Good Job!|Exciting Drive!|You did it!)\"", Shown(o, "textToShow")[0]);
		Assert.Contains(": active", Shown(o, "HomeBtn")[0]);
		Assert.Contains(": inactive", Shown(o, "NextBtn")[0]);
		// NextBtn is off when first shown and on after 0.8 s more, while HomeBtn is already on.
		Assert.Contains(": active", Shown(o, "NextBtn")[1]);
		Assert.Contains(": inactive", Shown(o, "GameOver")[0]);
		Assert.Equal("400", Pref(o, "totalScore_BM"));
		Assert.Equal("400", Pref(o, "TotalMoney"));
		Assert.Equal("2", Pref(o, "levelsUnlocked_BM"));
		Assert.Equal("2", Pref(o, "BsLevelData1"));
		// A second finish of the same level raises this from 8000 to 9000; see
		// OnlyTheFrontierLevelUnlocksTheNextOneAndItsCoins.
		Assert.Equal("8000", Pref(o, "totalCoins_BM"));
		Assert.Equal("300000000000000", Pref(o, "LevelStarsData1"));
	}

	[Fact]
	public void AfterTheLevelItsButtonsLeadOnAndBackGoesToTheLevelPicker()
	{
		string[] done = ToLevel1.Concat(new[] { Finish, "wait 4" }).ToArray();
		string o = RunAfter(done, "key Escape", "wait 0.5", "show Levels_water", "show Level_2/Lock_N_Unlock", "show Level_1/Star3", "wait 1",
			"show Level_2/Lock_N_Unlock", "wait 3", "show Levels_water");
		Assert.Contains(": active", Shown(o, "Levels_water")[0]);
		Assert.Contains(": active", Shown(o, "Levels_water")[1]);
		Assert.Contains(": active", Shown(o, "Star3")[0]);
		// A Lock_N_Unlock line such as position (0, 12.5, 0) splits after "position (0, " and at
		// the next comma to give 12.5. The lock must sit above 0 and be higher again one second
		// later.
		float[] y = Shown(o, "Lock_N_Unlock").Select(l => float.Parse(l.Split("position (0, ")[1].Split(',')[0], System.Globalization.CultureInfo.InvariantCulture)).ToArray();
		Assert.True(y[0] > 0 && y[1] > y[0]);
		foreach (string button in new[] { "NextLevel", "HomeBtnFun", "GoHome" })
			Assert.Contains("-- scene Loading\n-- scene " + (button == "GoHome" ? "MainMenu" : "Menu") + "\n",
				RunAfter(done, "button LevelComplte_BikeMaster " + button, "wait 0.5").Split("-- scene InGameNew")[1]);
		// Three pieces mean InGameNew appears twice: the first load plus exactly one reload by
		// Replay.
		Assert.Equal(3, RunAfter(done, "button LevelComplte_BikeMaster Replay", "wait 0.5").Split("-- scene InGameNew").Length);
		Assert.Contains("FacebookController stand-in: share logged", RunAfter(done, "button LevelComplte_BikeMaster ShareOnFb"));
	}

	[Fact]
	public void StarIsPickedUpOnceAndSavePointTurnsGreenWithItsSoundOnce()
	{
		string o = RunAfter(ToLevel1, "touch StarTrigger BikeCollisionBody", "show StarPickup", "touch SavePointTrigger BikeCollisionBody",
			"show savePointLight", "show savePointLight2", "show savePointObj", "show SOURCE2", "button SoundManager StopSource2",
			"touch SavePointTrigger BikeCollisionBody", "show SOURCE2");
		// Once picked up, the star object no longer exists. The save point turns its lights green,
		// fires its animator trigger and plays SOURCE2, and a second touch after the stop leaves
		// SOURCE2 stopped.
		Assert.Contains("no object StarPickup", o);
		Assert.Contains("color RGBA(0.000, 1.000, 0.000, 1.000)", Shown(o, "savePointLight")[0]);
		Assert.Contains("light RGBA(0.000, 1.000, 0.000, 1.000)", Shown(o, "savePointLight2")[0]);
		Assert.Contains("animator trigger SavePoint", Shown(o, "savePointObj")[0]);
		Assert.Contains("sound playing", Shown(o, "SOURCE2")[0]);
		Assert.Contains("sound stopped", Shown(o, "SOURCE2")[1]);
	}

	[Fact]
	public void CrashOffersTheContinueThatRestartsAtTheSavePoint()
	{
		string o = RunAfter(ToLevel1, "touch SavePointTrigger BikeCollisionBody", Bomb, "show FireExplosion(Clone)", "show Bomb", "show SavePointPanel",
			"wait 1", "show fillBar", "button SavePointPanel ContinueGame", "wait 0.5", "show Bike");
		// The explosion appears at (150, 0, 0), the bomb is removed, and after 1 s the continue
		// bar reads 0.9. Continuing reloads the level once and puts the bike at the save point's
		// (100, 0, 0).
		Assert.Contains("position (150, 0, 0)", Shown(o, "FireExplosion(Clone)")[0]);
		Assert.Contains("no object Bomb", o);
		Assert.Contains(": active", Shown(o, "SavePointPanel")[0]);
		Assert.Contains("image fill 0.9", Shown(o, "fillBar")[0]);
		Assert.Equal(3, o.Split("-- scene InGameNew").Length);
		Assert.Contains("position (100, 0, 0)", Shown(o, "Bike")[0]);
	}

	[Fact]
	public void CountdownRunningOutFailsTheLevelAndItsButtonsLeadOn()
	{
		string o = RunAfter(ToLevel1, Bomb, "wait 12", "show SavePointPanel", "show LevelFail_BikeMaster", "show LevelFail_BikeMaster/textToShow",
			"show MUSICSOURCE", "button LevelFail_BikeMaster Replay", "wait 0.5", "button LevelFail_BikeMaster GoHome", "wait 0.5");
		// After 12 s with no continue, the save point panel is gone and the fail panel is up with
		// one of four messages and the music stopped. Replay then reloads once, and GoHome passes
		// through Loading to MainMenu.
		Assert.Contains(": inactive", Shown(o, "SavePointPanel")[0]);
		Assert.Contains(": active", Shown(o, "LevelFail_BikeMaster")[0]);
		Assert.Matches("text \"(Try  again now!|You Failed!|Track Crash!|Bike Busted!)\"", Shown(o, "textToShow")[0]);
		Assert.Contains("sound stopped", Shown(o, "MUSICSOURCE")[0]);
		Assert.Equal(3, o.Split("-- scene InGameNew").Length);
		Assert.Contains("-- scene Loading\n-- scene MainMenu\n", o);
	}

	[Fact]
	public void FailsLowerTheScoreBy100ToHalfAndTheStarsToOne()
	{
		string fail = "button Ingameexit GotoMenu";
		// Each GotoMenu from the exit popup counts as a fail. Worked through: 400 drops by 100 per
		// fail to 300 and then 200, and the third fail stays at 200, half of 400. The stars string
		// then starts with 1.
		string o = RunAfter(ToLevel1, fail, "button LevelFail_BikeMaster Replay", "wait 0.5", fail, "button LevelFail_BikeMaster Replay", "wait 0.5",
			fail, "button LevelFail_BikeMaster Replay", "wait 0.5", Finish, "wait 3", "show summaryTxt1", "prefs");
		Assert.Contains("text \"200\"", Shown(o, "summaryTxt1")[0]);
		Assert.Equal("100000000000000", Pref(o, "LevelStarsData1"));
	}

	[Fact]
	public void FewerStarsThanTheSavedBestStillShowOnThePanel()
	{
		string o = RunAfter(ToLevel1, Finish, "wait 3", "button LevelComplte_BikeMaster Replay", "wait 0.5", "button Ingameexit GotoMenu",
			"button LevelFail_BikeMaster Replay", "wait 0.5", Finish, "wait 3", "show Lv_star1", "show Lv_star2", "show Lv_star3", "prefs");
		// One fail before the second finish leaves two stars on the panel, while the saved stars
		// string keeps the earlier 3.
		Assert.Contains(": active", Shown(o, "Lv_star1")[0]);
		Assert.Contains(": active", Shown(o, "Lv_star2")[0]);
		Assert.Contains(": inactive", Shown(o, "Lv_star3")[0]);
		Assert.Equal("300000000000000", Pref(o, "LevelStarsData1"));
	}

	[Fact]
	public void OnlyTheFrontierLevelUnlocksTheNextOneAndItsCoins()
	{
		string o = RunAfter(ToLevel1, Finish, "wait 3", "button LevelComplte_BikeMaster Replay", "wait 0.5", Finish, "wait 3", "prefs");
		// The replayed finish keeps levelsUnlocked_BM and BsLevelData1 at 2 and adds only 1000
		// coins: 8000 after one finish, 9000 after two.
		Assert.Equal("2", Pref(o, "levelsUnlocked_BM"));
		Assert.Equal("2", Pref(o, "BsLevelData1"));
		Assert.Equal("9000", Pref(o, "totalCoins_BM"));
	}

	[Fact]
	public void WonLevelCannotFailAfterwards()
	{
		// A bomb after the finish followed by a 12 s wait must not open the fail panel.
		string o = RunAfter(ToLevel1, Finish, Bomb, "wait 12", "show LevelFail_BikeMaster");
		Assert.Contains(": inactive", Shown(o, "LevelFail_BikeMaster")[0]);
	}

	[Fact]
	public void PauseStopsTimeAndSoundAndCloseOrBackResumesThem()
	{
		string o = RunAfter(ToLevel1, "show Bgsource", "show Ambiencesound", "button Pause_BikeMaster Open", "show Ping", "wait 1", "show Ping", "show MUSICSOURCE", "show SORUCE1",
			"key Escape", "show Pause_BikeMaster", "wait 0.5", "show Ping", "show MUSICSOURCE", "show SORUCE1",
			"button Pause_BikeMaster Open", "button Pause_BikeMaster Close", "show Pause_BikeMaster", "show MUSICSOURCE",
			"button Pause_BikeMaster Open", "button Pause_BikeMaster goHome", "wait 0.5");
		Assert.Contains("sound playing, volume 0.2", Shown(o, "Bgsource")[0]);
		Assert.Contains("sound playing", Shown(o, "Ambiencesound")[0]);
		// Equal Ping lines across a 1 s wait mean game time stands still while paused. After
		// Escape and 0.5 s the lines differ again.
		Assert.Equal(Shown(o, "Ping")[0], Shown(o, "Ping")[1]);
		Assert.NotEqual(Shown(o, "Ping")[1], Shown(o, "Ping")[2]);
		// While paused, the music source and SORUCE1 report off. After Escape, and again after
		// Close, the music plays.
		Assert.Contains("sound stopped, off", Shown(o, "MUSICSOURCE")[0]);
		Assert.Contains("off", Shown(o, "SORUCE1")[0]);
		Assert.All(Shown(o, "Pause_BikeMaster"), l => Assert.Contains(": inactive", l));
		Assert.Contains("sound playing, volume", Shown(o, "MUSICSOURCE")[1]);
		Assert.DoesNotContain("off", Shown(o, "SORUCE1")[1]);
		Assert.Contains("sound playing, volume", Shown(o, "MUSICSOURCE")[2]);
		Assert.Contains("-- scene Loading\n-- scene Menu\n", o);
		Assert.Equal(3, RunAfter(ToLevel1, "button Pause_BikeMaster Open", "button Pause_BikeMaster Replay", "wait 0.5").Split("-- scene InGameNew").Length);
	}

	/// <summary>
	/// Prefix for the race tests: waits 4 s, selects world 3 and waits 1 s.
	/// </summary>
	static readonly string[] Race = { "wait 4", "button SelectMultiPlayerWorld SelectWorld 3", "wait 1" };

	[Fact]
	public void RaceWinPaysTwiceTheFeeAndLossOrRematchWithoutCoinsShowThemselves()
	{
		string o = RunAfter(Race, Finish, "show PlayerText", "show OpponentText", "wait 1", "show PrizeText", "wait 1.5", "show PrizeText", "show CoinsText", "prefs");
		Assert.Contains("text \"Winner\"", Shown(o, "PlayerText")[0]);
		Assert.Contains("text \"Lost\"", Shown(o, "OpponentText")[0]);
		int counted = int.Parse(Shown(o, "PrizeText")[0].Split("text \"")[1].TrimEnd('"'));
		// PrizeText counts up: after 1 s it lies between 1 and 999, and after 1.5 s more it holds
		// the full 1000, with coins ending at 5500.
		Assert.InRange(counted, 1, 999);
		Assert.Contains("text \"1000\"", Shown(o, "PrizeText")[1]);
		Assert.Contains("text \"5500\"", Shown(o, "CoinsText")[0]);
		Assert.Equal("5500", Pref(o, "totalCoins_BM"));
		// The second script returns to MainMenu, picks world 4 and forces LevelFailed. The Winner
		// and Lost texts swap, and Rematch opens the store with the rematch button not
		// interactable.
		o = RunAfter(Race, "load MainMenu", "button SelectMultiPlayerWorld SelectWorld 4", "wait 1", "button GameController LevelFailed",
			"show PlayerText", "show OpponentText", "button MultiPlayerFinish Rematch", "show StorePage_BM", "show RematchButton");
		Assert.Contains("text \"Lost\"", Shown(o, "PlayerText")[0]);
		Assert.Contains("text \"Winner\"", Shown(o, "OpponentText")[0]);
		Assert.Contains(": active", Shown(o, "StorePage_BM")[0]);
		Assert.Contains("not interactable", Shown(o, "RematchButton")[0]);
	}

	[Fact]
	public void RaceCrashGoesBackToTheRaceSavePointWithoutTheContinueOffer()
	{
		string o = RunAfter(Race, "touch SavePointTrigger BikeCollisionBody", Bomb, "show Bike", "show SavePointPanel");
		// A race crash sends the bike straight back to the save point at (100, 0, 0), with no save
		// point message and no continue panel.
		Assert.DoesNotContain("saved point", o);
		Assert.Contains("position (100, 0, 0)", Shown(o, "Bike")[0]);
		Assert.Contains(": inactive", Shown(o, "SavePointPanel")[0]);
	}

	[Fact]
	public void ExitPopupStopsTimeHidesControlsAndGivesThemBackOrFails()
	{
		string o = RunAfter(ToLevel1, "button Ingameexit SetActive true", "show \"UICamera(Controls)(Clone)\"", "show Ping", "wait 1", "show Ping",
			"button Ingameexit Closeexitpopup", "show \"UICamera(Controls)(Clone)\"", "wait 0.5", "show Ping",
			"button Ingameexit SetActive true", "button Ingameexit GotoMenu", "show LevelFail_BikeMaster");
		// While the exit popup is open, the controls camera is off and Ping does not change.
		// Closing the popup brings the controls back and lets time run, and GotoMenu opens the
		// fail panel.
		Assert.Contains(": inactive", Shown(o, "UICamera(Controls)(Clone)")[0]);
		Assert.Equal(Shown(o, "Ping")[0], Shown(o, "Ping")[1]);
		Assert.Contains(": active", Shown(o, "UICamera(Controls)(Clone)")[1]);
		Assert.NotEqual(Shown(o, "Ping")[1], Shown(o, "Ping")[2]);
		Assert.Contains(": active", Shown(o, "LevelFail_BikeMaster")[0]);
	}

	[Fact]
	public void RateUsPopupShowsItsMessage()
	{
		// The expected text shows the whole layout of a show line: name, state, position, rotation
		// and scale, followed by extras such as text.
		Assert.Contains("messageText: active; position (0, 0, 0); rotation (0, 0, 0); scale (1, 1, 1); text \"Rate to support\"",
			Run("load InGameNew", "button GameController OpenRateUsPopup", "show messageText"));
	}

	[Fact]
	public void PropsMoveWhenTouchedAndByThemselves()
	{
		string o = Run("load InGameNew", "show Ping", "show Rotateobj", "touch LinkedLift coll_rear_wheel", "touch Color_Obj_Trigger coll_front_wheel",
			"touch RollerTrigger coll_front_wheel", "touch Checktriggeraction BikeCollisionBody", "wait 0.15", "show LiftMover", "wait 1.35",
			"show Color_Lift", "show ColorPath_Rotate", "show Roller", "show RollerTrigger", "show Moveinpath", "show LiftMover", "show Simplemove",
			"show Rotatobjectto", "show Ping", "show Rotateobj", "touch Checktriggeraction BikeCollisionBody", "touch Color_Obj_Trigger coll_front_wheel");
		Assert.Contains("position (60, 5, 0)", Shown(o, "Color_Lift")[0]);
		Assert.Contains("rotation (0, 0, 90)", Shown(o, "ColorPath_Rotate")[0]);
		Assert.Contains("kinematic False", Shown(o, "Roller")[0]);
		Assert.Contains("collider disabled", Shown(o, "RollerTrigger")[0]);
		Assert.DoesNotContain("position (120, 10, 0)", Shown(o, "Moveinpath")[0]);
		// Splitting a line such as position (130, 3, 0) at ", " makes the second piece the y
		// value, 3 here. At 0.15 s the lift's y must lie between 11 and 12.1, and at 1.5 s the
		// lift rests at (130, 3, 0).
		Assert.InRange(float.Parse(Shown(o, "LiftMover")[0].Split(", ")[1], System.Globalization.CultureInfo.InvariantCulture), 11, 12.1f);
		Assert.Contains("position (130, 3, 0)", Shown(o, "LiftMover")[1]);
		Assert.Contains("position (126, 10, 0)", Shown(o, "Simplemove")[0]);
		Assert.Contains("rotation (0, 0, 45)", Shown(o, "Rotatobjectto")[0]);
		Assert.NotEqual(Shown(o, "Ping")[0], Shown(o, "Ping")[1]);
		Assert.NotEqual(Shown(o, "Rotateobj")[0], Shown(o, "Rotateobj")[1]);
		// Split yields one piece more than there are matches, so this expects the log text
		// rotate?? exactly twice.
		Assert.Equal(2, o.Split("rotate?? ").Length - 1);
	}

	[Fact]
	public void PhotoShowsTheGrabbedPictureAndClearsTheCaptures()
	{
		string o = Run("load InGameNew", "button capture CapaturePic", "wait 1", "button showphotos ShowImage", "show Image",
			"button showphotos ShowImage", "show Image");
		// The first ShowImage is expected to show a 732x720 picture and the second a 1280x720 one.
		Assert.Contains("shows 732x720 picture", Shown(o, "Image")[0]);
		Assert.Contains("shows 1280x720 picture", Shown(o, "Image")[1]);
	}
}
