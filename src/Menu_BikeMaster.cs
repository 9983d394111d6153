/*
 * Runs the main menu panel and seeds the daily-bonus save data. Awake registers the static
 * instance, creates missing PlayerPrefs keys for coins, the 30-entry daily bonus array and the
 * bonus index, loads any stored array, and schedules ShowDailyPage one second later. Start hides
 * the bonus page and deactivates the panel unless BS_Menu.isFromNextscene is set. Open slides the
 * widgets in with iTween and blocks the play and settings buttons until ActivateButtons runs. Each
 * navigation method closes this panel and then opens the target screen, so only one of them is
 * visible at a time.
 */
using UnityEngine;
using UnityEngine.UI;

public class Menu_BikeMaster : MonoBehaviour
{
	public LevelSelection_BikeMaster lvlSelection;
	public Settings_BikeMaster settingsRef;
	public UserLevels_BM userLevelsScriptRef;
	public SelectWorld_BM selectWorldRef;
	public SelectMultiPlayerWorld selectMultiPlayerWorldRef;
	public logInPage_BM loginScriptRef;

	public GameObject menuSet;

	public GameObject[] objectsType1;
	public GameObject[] objectsType2;
	public GameObject[] objectsType3;
	public GameObject[] objectsType4;


	public GameObject title;
	public GameObject mask;

	public GameObject playBtn;
	public GameObject settingsBtn;
	public GameObject mgBtn;

	public GameObject achBtn;
	public GameObject lbBtn;

	public GameObject sInBtn;
	public Button signInBtn;

	public Sprite[] gSignSkins;
	/// <summary>
	/// Static, so these flags are shared with other scripts and outlive this panel; Close and
	/// OpenUserLevels both clear IsMultiPlayer.
	/// </summary>
	public static bool isAuthenticated=false;

	public static bool IsMultiPlayer=false;
 
 public static bool goingtoFail=false;

	public static bool signInFromLB;
	public static bool signInFromAch;
	
	public GameObject DailyBonusPage;
	private float moveValue= 150f;
	
	public static Menu_BikeMaster instance;

	/// <summary>
	/// Thirty entries, the first 0 and the rest 1; this is stored under DailyBonusData only when
	/// that key is missing.
	/// </summary>
	private int[] day= {0,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1};


	#region Variables
	
	public Text Coins;

	#endregion

	 void Awake()
	{
#region Daily Bonus Invoke
			instance = this;

		if(!PlayerPrefs.HasKey(StoreManager.SavedGameCoins))
		{
			PlayerPrefs.SetInt(StoreManager.SavedGameCoins,0);
		}

		if(!PlayerPrefs.HasKey(StoreManager.DailyBonusData))
		{
			PlayerPrefsX.SetIntArray(StoreManager.DailyBonusData,day);
			// DailyBonus.CurrentDay must be a valid index into day, or this log line throws.
			Debug.Log("DayTemp False:="+day[DailyBonus.CurrentDay]);
		}
		else
		{
			day= PlayerPrefsX.GetIntArray(StoreManager.DailyBonusData);
		    Debug.Log("DayTemp True:="+day[DailyBonus.CurrentDay]);

		}
		if(!PlayerPrefs.HasKey(StoreManager.DailyBonusIndex))
			{
			PlayerPrefs.SetInt(StoreManager.DailyBonusIndex,0);
			}
		Invoke("ShowDailyPage", 1f);
#endregion
	}
	
	void  Start() 
	{
		DailyBonusPage.SetActive (false);
		signInFromLB = false;
		signInFromAch = false;
		
		// Replaces the 150 default with 20% of the screen height, for example 1080 pixels gives
		// 216.
		moveValue = Screen.height * 0.2f;
		changeSignInSkin ("");
		
		if(BS_Menu.isFromNextscene==false)
		{
			// Close deactivates the whole GameObject and also clears IsMultiPlayer.
			Close();
		}
		
	}
	void OnEnable()
	{
		
	}



	void checkAuthentication()
	{
		
		
		if(!PlayerPrefs.HasKey("PlayingForFirstTime"))
		{
			PlayerPrefs.SetInt("PlayingForFirstTime",1);
		}
		
		
	}

	public void GotoScene()
	{
        Application.LoadLevel("LevelEditor");
	}

	public void Close ()
	{
		this.gameObject.SetActive (false);
		IsMultiPlayer = false;
	}
	
	public void Open (float delay = 0)
	{
		
		// Clicks are blocked while the buttons slide in; ActivateButtons turns them back on 3
		// seconds later.
		playBtn.GetComponent<Image> ().raycastTarget = false;
		settingsBtn.GetComponent<Image> ().raycastTarget = false;

		// MoveFrom starts each object at the offset and tweens it back; the delays stagger them as
		// mask 0, title 1, play 1.6, settings 1.7 and mg 1.8 seconds, so the last one ends at 2.8
		// seconds, before the 3 second re-enable.
		iTween.MoveFrom(mask,iTween.Hash("x",mask.transform.position.x + 900f,"time",1,"delay",0));
		iTween.MoveFrom(playBtn,iTween.Hash("x",playBtn.transform.position.x + 500f,"time",1,"delay",1.6));
		iTween.MoveFrom(settingsBtn,iTween.Hash("x",settingsBtn.transform.position.x + 500f,"time",1,"delay",1.7));
		iTween.MoveFrom(mgBtn,iTween.Hash("x",mgBtn.transform.position.x + 500f,"time",1,"delay",1.8));
		iTween.MoveFrom(title,iTween.Hash("y",title.transform.position.y + 500f,"time",1,"delay",1));

		this.gameObject.SetActive (true);

		// Once FreeCoinsCount reaches 4 the sixth entry of objectsType1 is hidden, so that array
		// needs at least six elements.
		if (PlayerPrefs.GetInt(StoreManager.FreeCoinsCount) >= 4)
		objectsType1[5].SetActive(false);

		menuSet.SetActive (true);
		// The delay counts from this call, for example Open(1) runs checkAuthentication after 3
		// seconds.
		Invoke ("checkAuthentication", delay + 2f);

		Invoke ("ActivateButtons", 3f);

		print ("menu open");


		
	}

	void ActivateButtons()
	{
		playBtn.GetComponent <Image> ().raycastTarget = true;
		settingsBtn.GetComponent <Image> ().raycastTarget = true;
	}
	
	void ShowDailyPage()
	{ 
		// The page appears and the index advances only when CheckDailyCoins returns a positive
		// value.
		if(DailyBonusTimer.CheckDailyCoins()>0)
		{
			DailyBonusPage.SetActive(true);

			// Each bonus shown raises the stored index by one, then zeroes the first index entries
			// of day. For example, index 2 becomes 3 and clears days 0 to 2. Past 30 it clears them
			// all.
			int lastBonus =   PlayerPrefs.GetInt(StoreManager.DailyBonusIndex);
			lastBonus++;
			PlayerPrefs.SetInt(StoreManager.DailyBonusIndex,lastBonus);
			for(int i=0 ; i<lastBonus && i<day.Length;i++)
			{
				  day[i]=0;
			}

		}
	}

	public void OpenLevelSelection()
	{
		Close ();
		lvlSelection.Open ();
	}

	public void OpenWorldSelection(bool isMultiPlayer)
	{
		Close ();
		if(!isMultiPlayer)
		{
			selectWorldRef.Open ();
		}
		else
		{
			selectMultiPlayerWorldRef.Open();
		}
	}



	public void OpenLogInPop()
	{
	}
	public void OpenSettings()
	{
		Close ();
		settingsRef.Open ();
	}
	public bool isMenuOpen()
	{
		// activeInHierarchy is also false when a parent object is inactive, not only when this
		// object is.
		return this.gameObject.activeInHierarchy;
	}
	
	void changeSignInSkin(string obj="")
	{
		
		signInFromAch=false;
		signInFromLB=false;

	}
	
	public void SignInOrOut()
	{

        
				signInFromLB = false;
				signInFromAch = false;
    }
	
	
	void snapshotListUserRequestedNewSnapshotEvent()
	{
		Debug.Log ("balutmsaved snapshotListUserRequestedNewSnapshotEvent");
	}

	public void MoreGames()
	{
	}

	public void OpenUserLevels()
	{
        userLevelsScriptRef.Open();

        IsMultiPlayer = false;
    }

	public void ShowSavedGame()
	{
		Debug.Log("---savedgames click-----");

	}

}
