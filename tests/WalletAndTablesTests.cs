/*
 * Calls the wallet, price table and star-string code directly inside the shared in-process game,
 * resetting saved values first where they matter.
 */
using System.Linq;
using UnityEngine;
using Xunit;

[Collection("in-process game")]
public class WalletAndTablesTests
{
	[Fact]
	public void NewPlayerHas5000CoinsThatAddAndDeduct()
	{
		PlayerPrefs.DeleteAll();
		// A new player starts with 5000 coins. Adding 2000 gives 7000, and deducting 500 saves
		// 6500 under totalCoinsHave.
		Assert.Equal(5000, StoreManager.GetCoins());
		StoreManager.AddCoins(2000, false);
		Assert.Equal(7000, StoreManager.GetCoins());
		StoreManager.DeductCoins(500);
		Assert.Equal(6500, PlayerPrefs.GetInt(PlayerPrefManager.totalCoinsHave));
	}

	[Fact]
	public void PriceTablesKeepEveryPrice()
	{
		PriceInfo.Init();
		// Index 9 is the last price of each of the five tables. Table 0 holds ten prices starting
		// at 0.
		Assert.Equal(new[] { 3000, 1000, 800, 5000, 5000 }, PriceInfo.priceDetailsList.Select(d => d.price[9]));
		Assert.Equal(new[] { 0, 400, 500, 600, 800, 1000, 1200, 1500, 2000, 3000 }, PriceInfo.priceDetailsList[0].price);
	}

	[Fact]
	public void StarStringsArePaddedToFifteenLevels()
	{
		PlayerPrefs.DeleteAll();
		// "32" is padded with zeros to 15 characters. The 16-character string is kept as it is,
		// and the unset world 5 string becomes 15 zeros.
		PlayerPrefs.SetString(StoreManager.LevelStarsData[0], "32");
		PlayerPrefs.SetString(StoreManager.LevelStarsData[1], "1111111111111111");
		BS_Menu.StarsStringSet();
		Assert.Equal("320000000000000", PlayerPrefs.GetString(StoreManager.LevelStarsData[0]));
		Assert.Equal("1111111111111111", PlayerPrefs.GetString(StoreManager.LevelStarsData[1]));
		Assert.Equal(new string('0', 15), PlayerPrefs.GetString(StoreManager.LevelStarsData[4]));
	}
}
