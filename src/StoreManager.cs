/*
 * Keeps the coin balance in PlayerPrefs under PlayerPrefManager.totalCoinsHave, mirrors it in the
 * static totalCoins, and raises coinsUpdatedEvent after each change. The other static strings name
 * further saved keys.
 */
using UnityEngine;

public class StoreManager : MonoBehaviour
{
    public delegate void CoinsUpdateStatus();
    public static event CoinsUpdateStatus coinsUpdatedEvent;

    /// <summary>
    /// Used as the default when no balance is saved, so the first GetCoins returns 5000.
    /// </summary>
    public static int totalCoins=5000;
    public static string[] LevelsData = { "BsLevelData1", "BsLevelData2", "BsLevelData3", "BsLevelData4", "BsLevelData5" };
    public static string[] LevelStarsData = { "LevelStarsData1", "LevelStarsData2", "LevelStarsData3", "LevelStarsData4", "LevelStarsData5" };
    public static string AllStarCount = "AllStarCount";
    public static string InAppStarCount = "InAppStarCount";
    public static string IsSavedPress = "IsSavedPress";
    public static string SavedGameCoins = "SavedGameCoins";

    public static string LikeFb = "LikeFB";
    public static string Subscribe = "Subscribe";
    public static string Instagram = "Instagram";

    public static string DailyBonusData = "DailyBonusData";
    public static string DailyBonusIndex = "DailyBonusIndex";

    public static string DownloadGame = "DownloadGame";
    public static string FreeCoinsCount = "FreeCoinsCount";
    
  public static int GetCoins()
  {
	  totalCoins = PlayerPrefManager.getIntVal (PlayerPrefManager.totalCoinsHave,totalCoins);
	  return totalCoins;
	}

	public static void AddCoins(int _coins,bool toastEnable=true)
	{
        
	   // Reloads before adding so a value written elsewhere is not overwritten; for example, 5000
	   // saved plus 200 stores 5200.
	   totalCoins = PlayerPrefManager.getIntVal (PlayerPrefManager.totalCoinsHave, totalCoins);
		 totalCoins+=_coins;
	  PlayerPrefManager.setIntVal(PlayerPrefManager.totalCoinsHave,totalCoins);

      if (coinsUpdatedEvent != null)
      {
          coinsUpdatedEvent();
      }
	}

    public static void DeductCoins(int coins)
    {
        // Subtracts from the cached value without reloading, so totalCoins must already be synced
        // by an earlier GetCoins or AddCoins.
        totalCoins -= coins;
        PlayerPrefManager.setIntVal( PlayerPrefManager.totalCoinsHave,totalCoins);
        if (coinsUpdatedEvent != null)
        {
            coinsUpdatedEvent();
        }
    }
}
