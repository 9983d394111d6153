using UnityEngine;
using Xunit;
using static Play;

[Collection("in-process game")]
public class SavedValueRuleTests
{
	[Fact]
	public void OnlyTheLastLevelShowsGameOver()
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("SelectedLevel", 15);
		LevelSelection_BikeMaster.SelectedLevel = 15;
		Menu_BikeMaster.IsMultiPlayer = false;
		string o = InProcess("load InGameNew", "touch LevelFinishTrigger BikeCollisionBody", "show GameOver");
		Assert.Contains(": active", Shown(o, "GameOver")[0]);
	}

	static string Buy(int cash)
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt(gameEnum.Earnedcash, cash);
		return InProcess("load Menu_OLD", "click Level2", "wait 1.5", "click Jacket8", "click Buy", "show Cost", "show Earnedcash");
	}

	[Fact]
	public void PurchaseTakesExactlyTheCostAndRefusesOneCashShort()
	{
		string o = Buy(2999);
		Assert.Contains("text \"NO CASH\"", Shown(o, "Cost")[0]);
		Assert.Equal("100000000", PlayerPrefs.GetString(gameEnum.Jerseyunlocked));
		o = Buy(3000);
		Assert.Contains("text \"0\"", Shown(o, "Earnedcash")[0]);
		Assert.Equal("100000010", PlayerPrefs.GetString(gameEnum.Jerseyunlocked));
	}

	[Fact]
	public void TimeBonusIs1000WhenTimeFallsShortAndHalfTheTotalRoundedDownIsAdded()
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt(gameEnum.Earnedcash, 10);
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
