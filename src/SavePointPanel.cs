/*
 * Runs a countdown on a fill bar while the panel shows and offers a rewarded video to continue. If
 * the bar empties first, the level is reported as failed.
 */
using UnityEngine;
using UnityEngine.UI;

public class SavePointPanel : MonoBehaviour
{

    float countTimer;
    public Image fillBar;
    bool isShowing;

    void Start ()
    {
        countTimer = 1;
        isShowing = true;
    }
	
	void Update ()
    {
        if(isShowing)
        {
            // The countdown steps per frame, not per second: 1 / 0.003 gives about 334 frames,
            // near 5.6 seconds at 60 fps.
            countTimer -= 0.003f;
            fillBar.fillAmount = countTimer;
        }
        if(countTimer<=0 && isShowing)
        {
            // Cleared before ExitGame so the failure is reported only once.
            isShowing = false;
            ExitGame();
        }
	}

    public void ContinueGame()
    {
        Debug.Log("---- MenuWatchVideo Click");
        AdManager.instance.ShowRewardVideoWithCallback((bool result) =>
        {
            if (result)
            {
                // The time scale is restored to 1 before the current scene reloads.
                Time.timeScale = 1;
                Application.LoadLevel(Application.loadedLevel);
                this.gameObject.SetActive(false);
            }
        });
    }

    void TestContinueGame()
    {
        Time.timeScale = 1;
        Application.LoadLevel(Application.loadedLevel);
        this.gameObject.SetActive(false);
    }

    public void ExitGame()
    {
        this.gameObject.SetActive(false);
        Invoke("CallExit", 0);
    }

    void CallExit()
    {
        GameController.startFromSavePoint = false;

        // Failure in the LevelEditor and LEVEL_USERS scenes goes to LevelEditorController; failure
        // in every other scene goes to GameController.
        if (Application.loadedLevelName != "LevelEditor" && Application.loadedLevelName != "LEVEL_USERS")
        {
            GameController.NotifyLevelFail();
        }
        else
        {
            LevelEditorController.NotifyLevelFail();
        }
    }

}
