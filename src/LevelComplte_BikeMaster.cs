/*
 * Runs the level-complete screen of the bike game: it shows the earned stars and finish time,
 * records progress in PlayerPrefs, pays coins and animates the buttons in. Open is the entry
 * point: it activates the object, which fires OnEnable (button animation, daily-challenge reward)
 * and, on first activation, Start (unlock bookkeeping, hiding the buttons). Open then registers
 * with BackNavController, adds coins, writes the star rating and plays the badge animation.
 * Progress is shared through static fields of GameController, LevelsManager and SelectWorld_BM and
 * through PlayerPrefs keys taken from StoreManager. Start hides the three buttons, and the
 * activateBtns coroutine shows them again after its waits.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;

public class LevelComplte_BikeMaster : MonoBehaviour
{

	public GameObject[] stars;
	public GameObject[] objectsType1;
	public GameObject[] objectsType2;
	public GameObject[] objectsType3;
	public GameObject[] objectsType4;
	public GameObject[] objectsType5;
	public GameObject[] objectsType6;
	/// <summary>
	/// Star rating read by ShowStarsData; it starts at 3 and is static, so whatever value was last
	/// assigned carries over between levels.
	/// </summary>
	public static int StarCount = 3;
	public GameObject dailyChallangeObject;
	public Text textToShow;
	public Image StuntPic;
	public GameObject[] Lv_stars;
	public GameObject FbShare;
	public GameObject NextBtn, RetryBtn, HomeBtn;
	public Text timeTxt;
	Sprite Spr1;
	public Toggle canShare;
	float val = 200; 
	string[] BadgeNames = {"Good Job!","Exciting Drive!","You did it!"};

	int MaxLevelNo=15;

	void Start(){
		GameController.startFromSavePoint = false;
		for (int i = 0; i < stars.Length; i++) {
			stars[i].SetActive (false);
		}
		// Caps the count at three so the loop below turns on no more than three star objects.
		if (GameController.starsCollected >= 3) {
			GameController.starsCollected = 3;
		} 
		for (int i = 0; i < GameController.starsCollected; i++) {
			stars[i].SetActive (true);
		}
		// Resets the shared counter so the next level starts collecting from zero.
		GameController.starsCollected = 0;

		// Raises the global unlock count only when the finished level is the highest unlocked one.
		// With levelToLoad 4 and LevelsUnlocked 4 it becomes 5; replaying level 2 leaves it at 4.
		if (LevelsManager.levelToLoad >= PlayerPrefs.GetInt ("LevelsUnlocked")) {
			PlayerPrefs.SetInt ("LevelsUnlocked", PlayerPrefs.GetInt ("LevelsUnlocked") + 1);
		}
		print ("unlocked levels " + PlayerPrefs.GetInt ("LevelsUnlocked"));
		Menupage.fromLevelComplete = true;
		if (AdManager.instance) {
			print ("call add in level " + PlayerPrefs.GetInt ("SelectedLevel"));		
			AdManager.instance.RunActions (AdManager.PageType.LC ,PlayerPrefs.GetInt ("SelectedLevel"), PlayerPrefManager.getIntVal (PlayerPrefManager.totalScore,0));
		}
		AssignTotalTime ();
		// Worlds are numbered from 1, so selectedWorld-1 picks the per-world key. With a stored
		// count of 3 and levelToLoad 2, the test 3 == 3 and 3 < 15 passes and 4 is stored. Below
		// MaxLevelNo the count never exceeds 15.
		if(LevelsManager.levelToLoad+1==PlayerPrefs.GetInt(StoreManager.LevelsData[SelectWorld_BM.selectedWorld-1]) && LevelsManager.levelToLoad+1<MaxLevelNo){
			int LevelUnLockCount=PlayerPrefs.GetInt(StoreManager.LevelsData[SelectWorld_BM.selectedWorld-1]);
			LevelUnLockCount++;
			PlayerPrefs.SetInt(StoreManager.LevelsData[SelectWorld_BM.selectedWorld-1],LevelUnLockCount);
		}
		// The buttons start hidden; activateBtns re-enables Home and Retry after 1 s and Next 0.8
		// s later.
		NextBtn.gameObject.SetActive (false);
		HomeBtn.gameObject.SetActive (false);
		RetryBtn.gameObject.SetActive (false);
		if (RBike.obj) {
			RBike.obj.HideControls();
		}
	}

	/// <summary>
	/// Pads seconds to two digits but leaves minutes unpadded: 2 min 5 s gives "2:05", 2 min 12 s
	/// gives "2:12".
	/// </summary>
	void AssignTotalTime(){
		if (Timer.Seconds < 10) {
			timeTxt.text=Timer.Minutes.ToString()+":0"+Timer.Seconds.ToString();
		}
		if (Timer.Seconds >= 10) {
			timeTxt.text=Timer.Minutes.ToString()+":"+Timer.Seconds.ToString();
		}
	}

	void OnEnable()
	{
		StartCoroutine (activateBtns ());
		GameController.savepoint = Vector3.one;

		// Daily-challenge reward: hides objectsType2[2], shows the challenge banner and adds 1000
		// coins. Clearing both flags keeps the next enable from paying again.
		if (DailyChallangePage_BM.isDailyChalLevelPlaying) {
			objectsType2[2].SetActive(false);
			dailyChallangeObject.SetActive(true);
			StoreManager.AddCoins(1000,true);
			DailyChallangePage_BM.isDailyChalLevelPlaying=false;	
			DailyChallengeTimer.DailyChallangeActive=false;     
		} 
		if (Audiomanger.Obj) {
			Audiomanger.Obj.Levelfailsound();
		}

	}
	/// <summary>
	/// Each of the three stars pops up to about 4.2–4.5× and back to 1× on staggered iTween delays
	/// (0.1 s to 0.8 s), so the stars appear in turn before the buttons show.
	/// </summary>
	IEnumerator activateBtns(){
		iTween.ScaleTo (Lv_stars[0], iTween.Hash ("x", 4.5f, "y", 4.5f, "time", 0.3, "delay", 0.1f, "isLocal", true, "easeType", iTween.EaseType.easeOutBack));
		iTween.ScaleTo (Lv_stars [0], iTween.Hash ("x", 1f, "y", 1f, "time", 0.3, "delay", 0.2f, "isLocal", true, "easeType", iTween.EaseType.easeOutBack));
		iTween.ScaleTo (Lv_stars [1], iTween.Hash ("x", 4.2f, "y", 4.2f, "time", 0.3f, "delay", 0.4f, "isLocal", true, "easeType", iTween.EaseType.easeOutBack));
		iTween.ScaleTo (Lv_stars [1], iTween.Hash ("x", 1f, "y", 1f, "time", 0.3f, "delay", 0.5f, "isLocal", true, "easeType", iTween.EaseType.easeOutBack));
		iTween.ScaleTo (Lv_stars [2], iTween.Hash ("x", 4.2f, "y", 4.2f, "time", 0.3, "delay", 0.7f, "isLocal", true, "easeType", iTween.EaseType.easeOutBack));
		iTween.ScaleTo (Lv_stars [2], iTween.Hash ("x", 1f, "y", 1f, "time", 0.3, "delay", 0.8f, "isLocal", true, "easeType", iTween.EaseType.easeOutBack));
		yield return new WaitForSeconds (1f);
		HomeBtn.gameObject.SetActive (true);
		iTween.ScaleFrom (HomeBtn, iTween.Hash ("x", 0.9f, "y", 0.9f, "time", 0.5f, "delay", 0f, "isLocal", true, "easeType", iTween.EaseType.easeOutElastic));

		RetryBtn.gameObject.SetActive (true);
		iTween.ScaleFrom (RetryBtn, iTween.Hash ("x", 0.9f, "y", 0.9f, "time", 0.5f, "delay", 0f, "isLocal", true, "easeType", iTween.EaseType.easeOutElastic));
		yield return new WaitForSeconds (0.8f);
		NextBtn.gameObject.SetActive (true);
		iTween.ScaleFrom (NextBtn, iTween.Hash ("x", 0.9f, "y", 0.9f, "time", 0.5f, "delay", 0f, "isLocal", true, "easeType", iTween.EaseType.easeOutElastic));
	}

	public void InviteFriends()
	{
	}

    /// <summary>
    /// Picks one of the three badge strings at random and pops every objectsType6 object in from
    /// Vector3.one * 10.
    /// </summary>
    void Anim2()
    {
        textToShow.text = BadgeNames[UnityEngine.Random.Range(0, BadgeNames.Length)];

        foreach (GameObject temp in objectsType6)
        {
            temp.SetActive(true);
            iTween.ScaleFrom(temp, iTween.Hash("Scale", Vector3.one * 10, "time", 0.2f, "delay", 0, "easeType", iTween.EaseType.easeInOutBack));
        }

    }

	public void Close()
	{
		this.gameObject.SetActive (false);
		// Restores normal time in case the game was paused when the screen closed.
		Time.timeScale = 1;
	}

	public void RetryLevelEditor()
	{
		LevelEditorController.isLevelCompleted = false;
		MainView.mee.gotoEditScene ();
		Close ();
	}
	public void Open()
	{
		gameObject.SetActive (true);

        // Turns the share toggle on for level numbers divisible by five (0, 5, 10, …), and only if
        // a toggle is assigned.
        if (LevelSelection_BikeMaster.SelectedLevel % 5 == 0 && LevelSelection_BikeMaster.SelectedLevel != 1 && canShare)
        {
            canShare.isOn = true;
        }
        if (GameController.Instance) {
			GameController.Instance.Gamestatus="Levelcomplete";
		}
		// Runs after the status is set and before the coin reward, so the page is in the
		// back-navigation chain while the reward and star writes happen.
		UpdatePageStatus();
        StoreManager.AddCoins(1000, false);
        this.Invoke("SavetheGame", 0.1f);
        ShowStarsData();
        Anim2();
    }
    void SavetheGame() {
    }
	public void Replay()
	{
		Close ();
		Application.LoadLevel (Application.loadedLevel);
	}
	public void GoHome()
	{
		loading.LoadTheLevel ("MainMenu");
		GameController.totalFails = 0;
		BS_Menu.isNextLevelClicked = false;
	}

	public void HomeBtnFun()
	{
		Menupage.fromLevelComplete = false;
		Application.LoadLevel ("Loading");
		LoadingCs.nextlevel = "Menu";
	}

	public void ShareOnFb()
	{
		FacebookController.instance.FBShare ();
	}

	public void NextLevel()
	{
		Application.LoadLevel ("Loading");
		LoadingCs.nextlevel = "Menu";
	}

	public void ShareImg(){
	}

    public void Publish()
    {
        LevelParser.mee.saveToServer(false);
    }

	public void backClose(){

        // A first back press while the status is "Levelcomplete" loads the main menu; the status
        // is set to that value afterwards in every case.
        if (GameController.Instance.Gamestatus== "Levelcomplete") {
			loading.LoadTheLevel ("MainMenu");
		}
		GameController.Instance.Gamestatus="Levelcomplete";

		BS_Menu.isNextLevelClicked = true;
    }

	void Update()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {
		}
	}
    public void UpdatePageStatus()
    {
        Debug.Log("-- UpdatePageStatus " + BackNavController.pageNavigationStr);
        // Adds checkBack to the back event on every call, even when the page name is already
        // recorded.
        BackNavController.backfunctionEvent += checkBack;

        // Contains is a substring test, so a name that appears inside an earlier page name counts
        // as present and is not appended or passed to Checklist.
        if (!BackNavController.pageNavigationStr.Contains("" + name))
        {
            BackNavController.pageNavigationStr = BackNavController.pageNavigationStr + "_" + name;
            BackNavController.Instance.Checklist(this.gameObject);
            Debug.Log(" add this Name " + name);
        }
        Debug.Log("-- After Updating Status " + BackNavController.pageNavigationStr);
    }

    void checkBack()
    {
        if (gameObject.activeSelf)
        {
        }
    }
    /// <summary>
    /// Keeps the best rating per level as one digit per level in a per-world string, then turns on
    /// as many Lv_stars as StarCount allows. A rating is never lowered: with stored "3210",
    /// levelToLoad 1 and StarCount 2, the '2' stays; with levelToLoad 3 and StarCount 1, the '0'
    /// becomes '1', giving "3211".
    /// </summary>
    public void ShowStarsData() {
        for (int i = 0; i < Lv_stars.Length; i++) {
            Lv_stars[i].SetActive(false);
        }
        string LevelStarsNow = string.Empty;
        Debug.Log("StarCount:======" + StarCount);
        if (StarCount >= 3)
        {
            char[] LevelStars = PlayerPrefs.GetString(StoreManager.LevelStarsData[SelectWorld_BM.selectedWorld - 1]).ToCharArray();
            if (LevelsManager.levelToLoad >= 0)
            {
                // Three stars always overwrite the digit, because no rating is higher.
                LevelStars[LevelsManager.levelToLoad] = '3';
                for (int i = 0; i < 3; i++)
                {
                    Lv_stars[i].SetActive(true);
                }
            }

            LevelStarsNow = string.Empty;
            for (int i = 0; i < LevelStars.Length; i++)
            {
                LevelStarsNow += LevelStars[i];
            }
            PlayerPrefs.SetString(StoreManager.LevelStarsData[SelectWorld_BM.selectedWorld - 1], LevelStarsNow);
        }
        else if (StarCount >= 2)
        {
            char[] LevelStars = PlayerPrefs.GetString(StoreManager.LevelStarsData[SelectWorld_BM.selectedWorld - 1]).ToCharArray();


            // Needs the stored string to be longer than levelToLoad and that character to be a
            // digit, or indexing or parsing throws.
            int LevelNow = int.Parse(LevelStars[LevelsManager.levelToLoad].ToString());
            if (LevelNow < 2)
            {
                LevelStars[LevelsManager.levelToLoad] = '2';
            }
            for (int i = 0; i < 2; i++)
            {
                Lv_stars[i].SetActive(true);
            }
            LevelStarsNow = string.Empty;
            for (int i = 0; i < LevelStars.Length; i++)
            {
                LevelStarsNow += LevelStars[i];
            }
            PlayerPrefs.SetString(StoreManager.LevelStarsData[SelectWorld_BM.selectedWorld - 1], LevelStarsNow);
        }
        else
        {
            char[] LevelStars = PlayerPrefs.GetString(StoreManager.LevelStarsData[SelectWorld_BM.selectedWorld - 1]).ToCharArray();
            // Skips the update when the string has no character for this level, yet still stores
            // the string and shows one star.
            if (LevelStars.Length > LevelsManager.levelToLoad)
            {
                int LevelNow = int.Parse(LevelStars[LevelsManager.levelToLoad].ToString());
                if (LevelNow < 1)
                {
                    LevelStars[LevelsManager.levelToLoad] = '1';
                }
            }
            LevelStarsNow = string.Empty;
            for (int i = 0; i < LevelStars.Length; i++)
            {
                LevelStarsNow += LevelStars[i];
            }

            for (int i = 0; i < 1; i++)
            {
                Lv_stars[i].SetActive(true);
            }
            PlayerPrefs.SetString(StoreManager.LevelStarsData[SelectWorld_BM.selectedWorld - 1], LevelStarsNow);
        }
    }
}
