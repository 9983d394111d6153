/*
 * Runs the end of a level in the game scene: it receives fail and complete notifications through
 * static events, scores the level, unlocks the next one and opens the result panels. Other code
 * calls NotifyLevelFail or NotifyLevelComplete. These fire static events that the enabled instance
 * subscribes to in OnEnable, routing them to levelFailed or levelCompleted. The static
 * isLevelCompleted flag is set by StopCamera and cleared in OnEnable. Once it is set,
 * NotifyLevelFail, LevelFailed and levelCompleted do nothing. Per-level payouts live in the static
 * levelscores array, which fails lower and completion reads.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

#region Game Variables && delegates

public class GameController: MonoBehaviour{

	/// <summary>
	/// Set in Start to the most recently started instance; Ingameexit calls levelFailed through it.
	/// </summary>
	public static GameController Instance;

	public LevelFail_BikeMaster levelFailRef;
	public LevelComplte_BikeMaster lvlCompleteScriptRef;
	public Pause_BikeMaster pauseScriptRef;
	public SkipLevel_BM skipLvlRef;
    public RateUs_BM RateusReff;
	public MultiPlayerFinish multiPlayerFinishRef ;

	/// <summary>
	/// Starting payout of each level, indexed by the zero-based selected level; it is never written
	/// here. When fails lower levelscores, this value is the upper bound and half of it is the
	/// lower bound.
	/// </summary>
	public static int[] fixedscores = new int[]{200,400,800,1200,1500,1700,1900,2100,2300,
												2500,2800,3000,3200,3400,3500,3800,9000,9500,
												10000,10500,11000,11500,12000,12500,13000,13500,
												14000,14500,15000,15500};
	
	/// <summary>
	/// What each level currently pays on completion. It starts equal to fixedscores and, being
	/// static, keeps its reductions across scene loads.
	/// </summary>
	public static int[] levelscores = new int[]{200,400,800,1200,1500,1700,1900,2100,2300,
												2500,2800,3000,3200,3400,3500,3800,9000,9500,
												10000,10500,11000,11500,12000,12500,13000,13500,
												14000,14500,15000,15500};

    public static int TotalScore=0;
	public static bool startFromSavePoint;
	public static int starsCollected=0;
	public static  Vector3 savepoint=Vector3.one;
	/// <summary>
	/// Fails counted across attempts; wraps to 0 on the fifteenth, and is cleared when going home
	/// or leaving through the exit popup.
	/// </summary>
	public static int totalFails=0;
	/// <summary>
	/// Reward of the last completion as text: "0" at Start, "2000" when a new level is unlocked,
	/// "1000" for a daily challenge.
	/// </summary>
	public static string WonedReward="0";
	public static bool isLevelCompleted=false;
	/// <summary>
	/// Static and only added to in levelCompleted for worlds 2 to 5, so it keeps growing with each
	/// completion.
	/// </summary>
	public static int RateLevelNo;
	/// <summary>
	/// Position passed to NotifyLevelComplete, where showLevelCompAnim places the celebration
	/// effect.
	/// </summary>
	static Vector3 lcEffectsPos=Vector3.zero;

	public string Gamestatus="Ingame";
	/// <summary>
	/// showLevelCompAnim reads the first entry, 3, as the x offset of the effect.
	/// </summary>
	float[] zpos=new float[]{3f,1.5f,0f,3f,1.5f,0f};

	public GameObject GameContinuePanel,GameOver;

	public Text[] summaryTxts ;
	
	private int flips;
	private int LvlScore;
	public Image bar;
	public Image[] stars;
	public GameObject[] particles;
	


    #region delegates
	public delegate void LevelFail ();
	public delegate void LevelComplete ();
	/// <summary>
	/// Static so that the Notify methods can fire them without a reference to the instance; an
	/// instance must be enabled, and so subscribed, before notifying.
	/// </summary>
	public static event LevelFail levelFailEvent;
	public static event LevelComplete levelCompleteEvent;
    #endregion
    #endregion

    #region basic unity methods
	void Start () 
	{
        if (AdManager.instance)
        {
            // Runs the ad manager's in-game actions for the level saved under SelectedLevel, only
            // when an ad manager exists.
            AdManager.instance.RunActions(AdManager.PageType.InGame, PlayerPrefs.GetInt("SelectedLevel"), 0);

        }
        BS_Menu.isNextLevelClicked = false;
        WonedReward = "0";
		Instance = this;

		Gamestatus="Ingame";
		
	}

	void OnApplicationPause()
	{
		
	}
	#endregion

	#region methods hanndling events and notifications

	void OnEnable()
	{
		// Subscribing here and unsubscribing in OnDisable keeps a disabled or destroyed controller
		// from receiving the static events.
		levelFailEvent += new LevelFail (levelFailed);
		levelCompleteEvent += new LevelComplete (levelCompleted);
        // Clears the finish guard for the new attempt; being static, it would otherwise still be
        // set from the previous level.
        isLevelCompleted = false;
     
		

	}

	void OnDisable()
	{
		
		levelFailEvent -= new LevelFail (levelFailed);
		levelCompleteEvent -= new LevelComplete (levelCompleted);
	}
    void ShowLfAdd()
    {

    }
    /// <summary>
    /// Single-player fail: shows the fail panel, stops the music and bike sound, lowers this
    /// level's payout and counts the fail. It does not set isLevelCompleted, so it can run again on
    /// later fails.
    /// </summary>
    public void levelFailed()
    {
        if (levelFailRef)
        {
            levelFailRef.gameObject.SetActive(true);
        }
        if (SoundManager.obj)
        {
            SoundManager.obj.StopBgM();
            SoundManager.obj.PlaySource1Clip(1, 0.5f);
            SoundManager.obj.stopBikeSound();
        }
        print("failed");
        Invoke("ShowLfAdd",0.3f);
        
        // Each fail takes 100 off the payout, then the clamp keeps it between half and all of
        // fixedscores. Example, level 0 with 200: the first fail gives 100, and the second gives
        // 0, which clamps back to 100.
        levelscores[LevelSelection_BikeMaster.SelectedLevel] -= 100;

        levelscores[LevelSelection_BikeMaster.SelectedLevel] = Mathf.Clamp(levelscores[LevelSelection_BikeMaster.SelectedLevel], 
            fixedscores[LevelSelection_BikeMaster.SelectedLevel] / 2, fixedscores[LevelSelection_BikeMaster.SelectedLevel]);

        totalFails++;
        // Takes one star away per fail, but never below 1.
        if (LevelComplte_BikeMaster.StarCount > 1)
        {
            LevelComplte_BikeMaster.StarCount--;
        }
        if (totalFails >= 15)
        {
            totalFails = 0;
        }
    }

	void failRunActions()
	{

	}

	/// <summary>
	/// Loss path that ends in the multiplayer finish panel. It is ignored once the level is
	/// finished; otherwise it plays the result sound, sets the finish guard through StopCamera and
	/// opens MultiPlayerFinish as a loss.
	/// </summary>
	public void LevelFailed () 
	{
		if (isLevelCompleted) 
		{
			return;
		}
		if(SoundManager.obj)
		{
			SoundManager.obj.StopBgM();
				SoundManager.obj.PlaySource1Clip(0,1);

		}

		if(SoundManager.obj)
			SoundManager.obj.PlaySource3Clip(0,0,	" no char sound");

		StopCamera();

		MultiPlayerFinish (false);
	}


	void Check()
	{
	}


    #region Ad methods

    void ShowAd()
    {
    }
    #endregion
	/// <summary>
	/// Returns if the level is already finished, then sets the finish guard; in multiplayer it only
	/// opens the win panel. In single player it banks the payout, opens the complete panel, unlocks
	/// the next level, plays the effect, fills the summary and adjusts RateLevelNo.
	/// </summary>
	public void levelCompleted () 
	{
		if (isLevelCompleted)
			return;

		if(SoundManager.obj)
		{
			SoundManager.obj.StopBgM();
			SoundManager.obj.PlaySource1Clip(0,1);

		}

		if(SoundManager.obj)
			SoundManager.obj.PlaySource3Clip(0,0,	" no char sound");

		StopCamera();
		if(Menu_BikeMaster.IsMultiPlayer)
		{
			MultiPlayerFinish(true);
			return;
		}

         Invoke("ShowAd",2.2f);

        Invoke("Check",0.3f);
        
        Debug.Log("lvcompleted......");

        //Add score to total score============

        LvlScore = levelscores[PlayerPrefs.GetInt("SelectedLevel")];

		// LvlScore above is indexed by the PlayerPrefs value SelectedLevel, while levelFailed
		// indexes by LevelSelection_BikeMaster.SelectedLevel; both must name the same level for
		// fails to lower this payout. The saved total is read, increased and stored, and
		// TotalMoney gets the same amount.
		TotalScore=PlayerPrefManager.getIntVal(PlayerPrefManager.totalScore,0);
		TotalScore+=LvlScore;
		PlayerPrefManager.setIntVal(PlayerPrefManager.totalScore,TotalScore);
        PlayerPrefs.SetInt("TotalMoney", PlayerPrefs.GetInt("TotalMoney") + LvlScore);
        print("total money" + PlayerPrefs.GetInt("TotalMoney"));


        // Calls Open on the panel script by name 1.5 s later, so that script must have a method
        // named Open.
        lvlCompleteScriptRef.Invoke("Open", 1.5f);

        // Must run before the last-level check below, because for worlds 1 and 2 it sets
        // CreateLevelButtons_BM.totalLevelsInGame.
        UnlockNextLevel ();

		StartCoroutine (showLevelCompAnim ());

        Debug.Log("--- totalLevelUnlocked" + PlayerPrefManager.getIntVal(PlayerPrefManager.levelsUnlocked, 1));

		// When the selected level equals the level count, the game-over object is shown as well.
		if(LevelSelection_BikeMaster.SelectedLevel==CreateLevelButtons_BM.totalLevelsInGame)
		{
			GameOver.SetActive(true);
		}

        // Runs after the total was saved above, so the third summary value already includes this
        // level.
        DisplaySummary();



        // Each world adds a fixed amount: world 2 adds 2*7+1 = 15, world 3 adds 30, world 4 adds
        // 45, world 5 adds 60, and world 1 adds nothing.
        switch (SelectWorld_BM.selectedWorld)
        {
            case 1:
                break;
            case 2:
                RateLevelNo = (RateLevelNo + (SelectWorld_BM.selectedWorld * 7)+1);
           Debug.Log("RateLevelNo::::::::"+RateLevelNo+"......"+SelectWorld_BM.selectedWorld);
                break;
            case 3:
                RateLevelNo = (RateLevelNo + (SelectWorld_BM.selectedWorld * 10));
                break;
            case 4:
                RateLevelNo = (RateLevelNo + (SelectWorld_BM.selectedWorld * 11) + 1);
                break;
            case 5:
                RateLevelNo = (RateLevelNo + (SelectWorld_BM.selectedWorld * 12));
                break;
            default:
                break;

        }
        Debug.Log("RateLevelNo:" + RateLevelNo + ">>>>>>>>>>" + SelectWorld_BM.selectedWorld);

	}

	/// <summary>
	/// Reads the unlock count for the current world (default 1) and picks that world's level count.
	/// It advances the count only when the highest unlocked level was just beaten outside a daily
	/// challenge. Example: with 3 unlocked of 10, beating level 3 gives 4 and 2000 coins, while
	/// replaying level 2 keeps 3 and gives none. The count is written back either way.
	/// </summary>
	public void UnlockNextLevel () 
	{
		int totalLevelUnlocked =PlayerPrefManager.getIntVal(PlayerPrefManager.levelsUnlocked,1);
        // Worlds other than 1 and 2 use the world-1 key and whatever totalLevelsInGame already
        // holds.
        if (SelectWorld_BM.selectedWorld == 1)
        {
            CreateLevelButtons_BM.totalLevelsInGame = CreateLevelButtons_BM.totalLevelsInGameW1;
        }
        else if (SelectWorld_BM.selectedWorld == 2)
        {
            totalLevelUnlocked = PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wb_Unlocked, 1);
            CreateLevelButtons_BM.totalLevelsInGame = CreateLevelButtons_BM.totalLevelsInGameW2;
        }


        if (totalLevelUnlocked == LevelSelection_BikeMaster.SelectedLevel && totalLevelUnlocked < CreateLevelButtons_BM.totalLevelsInGame &&
			DailyChallangePage_BM.isDailyChalLevelPlaying == false)
		{
			totalLevelUnlocked++;
            WonedReward = (1000 * 2) + "";
			StoreManager.AddCoins(1000 * 2, false);
			
			print("Total coins:===="+PlayerPrefManager.getIntVal(PlayerPrefManager.totalCoinsHave,1));
		}
		print("lvl unlocked" + totalLevelUnlocked);

       
        // World 2 keeps its count under its own key only.
        if (SelectWorld_BM.selectedWorld == 2)
        {
            PlayerPrefManager.setIntVal(PlayerPrefManager.levels_Wb_Unlocked, totalLevelUnlocked);
        }
        else
        {
            PlayerPrefManager.setIntVal(PlayerPrefManager.levelsUnlocked, totalLevelUnlocked);
        }
        // Daily challenge levels never unlock anything but report a reward of 1000; no coins are
        // added here.
        if (DailyChallangePage_BM.isDailyChalLevelPlaying == true)
        {
            WonedReward = (1000) + "";
        }
	}


	void RunActionsLC()
	{

	}


	/// <summary>
	/// Counts three summary texts up from 0: this level's score, a random amount from 50 to 499
	/// (the int Range excludes 500), and the saved total. Each tween lasts 0.1 s and starts after
	/// 0.5, 1.2 and 2.0 s. iTween calls yourScoreTween1 to 3 by name with each value, and these
	/// write summaryTxts 0 to 2.
	/// </summary>
	void DisplaySummary()
	{


		int _scorenow=Mathf.Abs(LvlScore);

		int _donation=Random.Range(50,500);

		int _totalscore=Mathf.Abs(PlayerPrefManager.getIntVal(PlayerPrefManager.totalScore,0));

		
		iTween.ValueTo(gameObject,iTween.Hash("from",0,"to",_scorenow,"time",0.1f,"onupdatetarget",gameObject,
		                                      "onupdate","yourScoreTween1","easetype",iTween.EaseType.linear,"delay",0.5f));

		iTween.ValueTo(gameObject,iTween.Hash("from",0,"to",_donation,"time",0.1f,"onupdatetarget",gameObject,
		                                      "onupdate","yourScoreTween2","easetype",iTween.EaseType.linear,"delay",1.2f));
		
		iTween.ValueTo(gameObject,iTween.Hash("from",0,"to",_totalscore,"time",0.1f,"onupdatetarget",gameObject,
		                                      "onupdate","yourScoreTween3","easetype",iTween.EaseType.linear,"delay",2.0f));
	}
	void yourScoreTween1(int value)
	{
		summaryTxts[0].text	=value.ToString() ;
	}
	void yourScoreTween2(int value)
	{
		summaryTxts[1].text	=value.ToString() ;
	}
	void yourScoreTween3(int value)
	{
		summaryTxts[2].text	=value.ToString() ;
	}

	void StopCamera()
	{
		
		isLevelCompleted=true;
		
	}


	/// <summary>
	/// Fires the fail event only while the level is unfinished, so a fail after completion is
	/// dropped.
	/// </summary>
	public static void NotifyLevelFail()
	{
        Debug.Log("Notifying level fail..");
        if (!isLevelCompleted)
		{
			levelFailEvent();
		}
	}

	/// <summary>
	/// Stores the position before firing, because levelCompleted starts showLevelCompAnim, which
	/// reads it. There is no finish check here; levelCompleted returns early on its own.
	/// </summary>
	public static void NotifyLevelComplete (Vector3 position) 
	{
		lcEffectsPos = position;
        Debug.Log("pos to celebrate");
		levelCompleteEvent();
	}


	/// <summary>
	/// Spawns the first effect from GameEffectsControler at lcEffectsPos minus (3, -3, 0), that is
	/// 3 left and 3 up. It then waits three half-second steps, 1.5 s in all, and ends.
	/// </summary>
	IEnumerator showLevelCompAnim()
	{
		GameObject eff;
		
		eff=Instantiate(GameEffectsControler.instance.particleSystems[0]);

		eff.transform.position=lcEffectsPos-new Vector3(zpos[0],-3,0);

		int i=0;
		while(i<3)
		{
			
			yield return new WaitForSeconds(0.5f);

			i++;
			
		}
	}


	public void moreGames()
	{
		Gamestatus="Moregames";

	}

	/// <summary>
	/// Loads the main menu and clears the fail count.
	/// </summary>
	public void GoHome()
	{

	
		loading.LoadTheLevel("MainMenu");
		totalFails=0;

    }
	
	/// <summary>
	/// Needs multiPlayerFinishRef assigned; isWin true opens the win state, false the loss state.
	/// </summary>
	public void MultiPlayerFinish (bool isWin) 
	{
		multiPlayerFinishRef.Open(isWin);
	}
	public void OpenRateUsPopup()
    {
         RateusReff.Open("Rate to support");
    }
	#endregion
}
