/*
 * Drives level completion and failure for the level editor and user-made levels. Static events are
 * hooked to levelFailed and levelCompleted in OnEnable and unhooked in OnDisable. NotifyLevelFail
 * and NotifyLevelComplete, called for example by LevelFinishTrigger, fire those events. On
 * completion the controller shows the summary in the LEVEL_USERS scene and adds the level score to
 * the saved total. It then plays sounds, opens the complete popup after 1.5 s, spawns effects at
 * the finish, and saves to the server in the LevelEditor scene. Failure opens the fail popup in
 * LEVEL_USERS and returns to the edit view otherwise.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelEditorController : MonoBehaviour
{

    public LevelFail_BikeMaster lvlFialScriptRef;
    public LevelComplte_BikeMaster lvlCompleteScriptRef;
    public Pause_BikeMaster pauseScriptRef;
    public publishPop_BM publishScriptRef;

    /// <summary>
    /// Thirty entries from 1000 to 15500 in steps of 500; levelscores holds the same series.
    /// </summary>
    public static int[] fixedscores = new int[] { 1000, 1500, 2000, 2500,
3000, 3500 ,4000, 4500 , 5000, 5500 , 6000 ,6500, 7000, 7500, 8000, 8500, 9000, 9500, 10000, 10500, 11000, 11500 ,12000 ,12500 ,13000 ,13500 ,14000 , 14500 ,15000, 15500};

    public static int[] levelscores = new []
    {

        1000, 1500, 2000, 2500, 3000, 3500 ,4000, 4500 , 5000, 5500 , 6000 ,6500, 7000, 7500, 8000, 8500, 9000, 9500, 10000, 10500, 11000, 11500 ,12000 ,12500 ,13000 ,13500 ,14000 , 14500 ,15000, 15500
    };
    public static int starsCollected = 0;
    public static Vector3 savepoint = Vector3.one;
    /// <summary>
    /// Set by StopCamera on completion and cleared in OnEnable; LevelFinishTrigger checks it so a
    /// finish is reported once.
    /// </summary>
    public static bool isLevelCompleted = false;
    public delegate void LevelFail();
    public delegate void LevelComplete();
    public static event LevelFail levelFailEvent;
    public static event LevelComplete levelCompleteEvent;
    public static LevelEditorController instance;
    public GameObject GameOver;
    public static int TotalScore = 0;
    public Text[] summaryTxts;
    int flips = 0; int LvlScore;

    /// <summary>
    /// X offsets subtracted from the finish position for the effects; showLevelCompAnim reads only
    /// indices 0–2.
    /// </summary>
    float[] zpos = { 3, 1.5f, 0, 3, 1.5f, 0 };
    void Start()
    {
        instance = this;
    }
    void OnApplicationPause()
    {
    }
    void OnEnable()
    {
        levelFailEvent += new LevelFail(levelFailed);
        levelCompleteEvent += new LevelComplete(levelCompleted);
        isLevelCompleted = false;
    }
    void OnDisable()
    {
        // Removal works with fresh delegate instances because delegates compare equal by target
        // and method.
        levelFailEvent -= new LevelFail(levelFailed);
        levelCompleteEvent -= new LevelComplete(levelCompleted);
    }

    void levelFailed()
    {
        Debug.Log("-- level failed");
        if (Application.loadedLevelName != "LEVEL_USERS")
        {
            RBike.obj.ClearBikeSet();
            MainView.mee.gotoEditScene();
        }
        else
        {
            lvlFialScriptRef.Open();
        }

        if (SoundManager.obj)
        {
            SoundManager.obj.StopBgM();
            SoundManager.obj.PlaySource1Clip(1, 0.5f);
            SoundManager.obj.stopBikeSound();
        }
    }

    void failRunActions()
    {
    }
    void levelCompleted()
    {
        Debug.Log("editor complete....");
        if (Application.loadedLevelName == "LEVEL_USERS")
        {
            DisplaySummary();
        }
        // LvlScore is set only by DisplaySummary, so outside LEVEL_USERS it is still 0 unless set
        // earlier. With a saved total of 1200 and LvlScore 350, the saved total becomes 1550.
        TotalScore = PlayerPrefManager.getIntVal(PlayerPrefManager.totalScore,0);
        TotalScore += LvlScore;
        PlayerPrefManager.setIntVal(PlayerPrefManager.totalScore, TotalScore);
        if (SoundManager.obj)
        {
            SoundManager.obj.StopBgM();
            SoundManager.obj.PlaySource1Clip(0, 1);
        }
        // Invoked by name with a delay so the particle effects start before the popup covers them.
        lvlCompleteScriptRef.Invoke("Open", 1.5f);
        StartCoroutine(showLevelCompAnim());
        if (SoundManager.obj)
        {
            SoundManager.obj.PlaySource3Clip(0, 0, " no char sound");
        }
        StopCamera();
        Debug.Log("--- totalLevelUnlocked" + PlayerPrefManager.getIntVal(PlayerPrefManager.levelsUnlocked, 1));
        if ((Application.loadedLevelName == "LevelEditor") && LevelParser.mee)
        {
            LevelParser.mee.saveToServer(true);
        }
    }
 
    void RunActionsLC()
    {
    }

    void DisplaySummary()
    {
        // Unity's int Range excludes the upper bound, so the score is 100–499.
        LvlScore = UnityEngine.Random.Range(100, 500);
        summaryTxts[0].text = "Level Score :   " + LvlScore;
        summaryTxts[1].text = "FLips :    0";
        summaryTxts[2].text = "Total Score :   " + (PlayerPrefManager.getIntVal(PlayerPrefManager.totalScore, 0) + LvlScore);
    }
    void StopCamera()
    {
        isLevelCompleted = true;

    }
    public static void NotifyLevelFail()
    {
        Debug.Log("Notifying level fail.. in level editor " + Application.loadedLevelName);

        // Needs at least one subscribed, enabled controller; with no subscriber the event is null
        // and Invoke throws.
        levelFailEvent.Invoke();
    }
    private static Vector3 lcEffectsPos = Vector3.zero;
    public static void NotifyLevelComplete(Vector3 position)
    {
        // Stored before the event fires because showLevelCompAnim, started from levelCompleted,
        // reads it.
        lcEffectsPos = position;
        Debug.Log("pos to celebrate");
        levelCompleteEvent.Invoke();
    }

    /// <summary>
    /// The first effect sits at finish + (-3, +3). The three end effects follow 0.5 s apart at x
    /// offsets -3, -1.5 and 0.
    /// </summary>
    IEnumerator showLevelCompAnim()
    {
        GameObject eff = Instantiate(GameEffectsControler.instance.particleSystems[0]);
        eff.transform.position = lcEffectsPos - new Vector3(zpos[0], -3, 0);
        int i = 0;
        while (i < 3)
        {
            eff = Instantiate(GameEffectsControler.instance.EndParticleEffects[i]);
            eff.transform.position = lcEffectsPos - new Vector3(zpos[i], 0, 0);

            yield return new WaitForSeconds(0.5f);
            i++;
        }
    }
    public void moreGames()
    {
    }

    public void GoHome()
    {
        loading.LoadTheLevel("MainMenu");
    }

    public void CheckBack()
    {
        // Back presses are ignored while the level parser's loading screen is showing.
        if (LevelParser.mee && LevelParser.mee.loadingscreen.activeSelf)
        {
            return;
        }
        if (MainView.nowinTestMode)
        {
        }
        else
        {
            // Makes the main menu open on page 2 after loading.
            AllMenuController_BikeMaster.startwithPage = 2;
            loading.LoadTheLevel("MainMenu");
        }
    }
    public void ShowPublish(string code)
    {
        publishScriptRef.Open();
        publishScriptRef.ShowPublishedCode(code);
    }
    public void Continue_UserLevel()
    {
        AllMenuController_BikeMaster.startwithPage = 2;
        loading.LoadTheLevel("MainMenu");
    }
}
