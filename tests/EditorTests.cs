/*
 * Drives the level editor and user levels through scripted sessions. Each test passes commands
 * such as load, wait, touch, button, show and prefs to Run or RunAfter, then checks the returned
 * text through Shown and Pref. The tests cover the tutorial, a test ride that completes and
 * publishes, a crash while editing, and a played user level's summary and failure.
 */
using System.Linq;
using Xunit;
using static Play;

public class EditorTests
{
	const string Finish = "touch LevelFinishTrigger BikeCollisionBody";
	/// <summary>
	/// Prefix for RunAfter that opens the editor, then leaves the tutorial through gotoEditor and
	/// GotoScene, so the later commands start with the tutorial done.
	/// </summary>
	static readonly string[] AfterTutorial = { "load LevelEditor", "button Tutorialhelp gotoEditor", "wait 1", "button Menu_BikeMaster GotoScene", "wait 0.5" };

	[Fact]
	public void TutorialLocksButtonsStepsOnEachFinishAndItsEndGoesToTheMenu()
	{
		// The script touches the finish eight times. Help_images is expected to show hint1 before
		// any touch, hint2 after two and hint7 after eight, while okBtn is inactive after seven
		// touches and active after the eighth plus 0.6 s.
		string o = Run(new[] { "load LevelEditor", "wait 1.1", "show Inventorybtn", "show Help_images", "show Arrow", Finish, "show HelpHolder", Finish, "wait 0.6", "show Help_images" }
			.Concat(Enumerable.Repeat(Finish, 5)).Concat(new[] { "show okBtn", Finish, "wait 0.6", "show okBtn", "show Help_images", "show LevelComplte_BikeMaster",
			"button Tutorialhelp gotoEditor", "wait 1", "show UserLevels_BM", "button Menu_BikeMaster GotoScene", "wait 2", "show HelpHolder" }).ToArray());
		Assert.Contains("button disabled", Shown(o, "Inventorybtn")[0]);
		Assert.Contains("sprite hint1", Shown(o, "Help_images")[0]);
		Assert.Contains("position (-579, 72, 0); rotation (0, 0, 180)", Shown(o, "Arrow")[0]);
		Assert.Contains(": inactive", Shown(o, "HelpHolder")[0]);
		Assert.Contains("sprite hint2", Shown(o, "Help_images")[1]);
		Assert.Contains(": inactive", Shown(o, "okBtn")[0]);
		Assert.Contains(": active", Shown(o, "okBtn")[1]);
		Assert.Contains("sprite hint7", Shown(o, "Help_images")[2]);
		Assert.Contains(": inactive", Shown(o, "LevelComplte_BikeMaster")[0]);
		// Finishing during the tutorial must not write the completion line that the test ride
		// logs.
		Assert.DoesNotContain("editor complete", o);
		Assert.Contains(": active", Shown(o, "UserLevels_BM")[0]);
		Assert.Contains(": inactive", Shown(o, "HelpHolder")[1]);
	}

	[Fact]
	public void TestRideCompletesOnceSavesPublishesAndGoesBack()
	{
		string o = RunAfter(AfterTutorial, Finish, "wait 2", Finish, "show LevelComplte_BikeMaster", "show WinEffect(Clone)", "show EndEffect3(Clone)",
			"button LevelComplte_BikeMaster Publish", "show publishPop_BM", "show codeText", "button LevelEditorController CheckBack", "wait 1", "show UserLevels_BM");
		// Two finish touches two seconds apart must still give exactly one completion line.
		Assert.Single(o.Split('\n'), l => l == "editor complete....");
		Assert.Contains(": active", Shown(o, "LevelComplte_BikeMaster")[0]);
		Assert.Contains(": active", Shown(o, "WinEffect(Clone)")[0]);
		Assert.Contains(": active", Shown(o, "EndEffect3(Clone)")[0]);
		Assert.Contains("level server stand-in: level kept as LVL0001", o);
		Assert.Contains(": active", Shown(o, "publishPop_BM")[0]);
		Assert.Contains("text \"LVL0001\"", Shown(o, "codeText")[0]);
		Assert.Contains(": active", Shown(o, "UserLevels_BM")[0]);
	}

	[Fact]
	public void CrashInTheEditorTakesTheBikeOffAndGoesBackToEditing()
	{
		string o = RunAfter(AfterTutorial, "touch BombShape coll_front_wheel", "show SavePointPanel", "wait 12", "show Bike", "show editView", "show LevelFail_BikeMaster");
		Assert.Contains(": active", Shown(o, "SavePointPanel")[0]);
		Assert.Contains(": inactive", Shown(o, "Bike")[0]);
		Assert.Contains(": active", Shown(o, "editView")[0]);
		Assert.Contains(": inactive", Shown(o, "LevelFail_BikeMaster")[0]);
	}

	[Fact]
	public void UserLevelShowsItsSummaryAndSavesTheTotalShownOrFails()
	{
		string o = Run("load LEVEL_USERS", Finish, "show summaryTxt1", "show summaryTxt2", "show summaryTxt3", "prefs");
		// A line ending in text "Level Score :   250" splits to 250" and trims to 250. The total
		// line and totalScore_BM must then equal that same score.
		int score = int.Parse(Shown(o, "summaryTxt1")[0].Split("Level Score :   ")[1].TrimEnd('"'));
		Assert.InRange(score, 100, 499);
		Assert.Contains("text \"FLips :    0\"", Shown(o, "summaryTxt2")[0]);
		Assert.Contains("text \"Total Score :   " + score + "\"", Shown(o, "summaryTxt3")[0]);
		Assert.Equal(score.ToString(), Pref(o, "totalScore_BM"));
		// Crashing in a user level opens the fail panel and keeps the bike active, unlike the
		// editor, where the bike is taken off.
		o = Run("load LEVEL_USERS", "touch BombShape coll_front_wheel", "wait 12", "show LevelFail_BikeMaster", "show Bike");
		Assert.Contains(": active", Shown(o, "LevelFail_BikeMaster")[0]);
		Assert.Contains(": active", Shown(o, "Bike")[0]);
	}
}
