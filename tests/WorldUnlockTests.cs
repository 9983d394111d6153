/*
 * Sets the star strings of worlds 1 and 2 and the saved coins, opens the world picker inside the
 * process, and reads how many worlds are unlocked.
 */
using UnityEngine;
using Xunit;
using static Play;

[Collection("in-process game")]
public class WorldUnlockTests
{
	static int UnlockedWorld(string stars, string stars2, int savedCoins)
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetString(StoreManager.LevelStarsData[0], stars);
		PlayerPrefs.SetString(StoreManager.LevelStarsData[1], stars2);
		PlayerPrefs.SetInt(StoreManager.SavedGameCoins, savedCoins);
		InProcess("load MainMenu", "wait 4", "click playBtn");
		return PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wa_Unlocked, 1);
	}

	[Fact]
	public void StarTotalsUnlockWorldsAndSavedCoinsCountOnlyAboveTheStars()
	{
		// The star strings sum to 29, 30, 45 + 10 = 55 and 45 + 30 = 75, giving 1, 2, 3 and 4
		// worlds. "333333333333310" sums to 40, which opens 5 worlds with 60 saved coins but only
		// 2 with 30.
		Assert.Equal(1, UnlockedWorld("333333333200000", "", 0));
		Assert.Equal(2, UnlockedWorld("333333333300000", "", 0));
		Assert.Equal(3, UnlockedWorld("333333333333333", "222220000000000", 0));
		Assert.Equal(4, UnlockedWorld("333333333333333", "333333333300000", 0));
		Assert.Equal(5, UnlockedWorld("333333333333310", "", 60));
		Assert.Equal(2, UnlockedWorld("333333333333310", "", 30));
		// The saved values from the last call stay in place, so world 2 is open, world 3 is locked
		// and the total reads 40 / 225.
		string o = InProcess("show World_2/Lock_N_Unlock", "show World_3/Lock_N_Unlock", "show TotalStarCount");
		Assert.Contains(": inactive", Shown(o, "Lock_N_Unlock")[0]);
		Assert.Contains(": active", Shown(o, "Lock_N_Unlock")[1]);
		Assert.Contains("text \"40 / 225\"", o);
	}
}
