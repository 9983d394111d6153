/*
 * Pause panel for the bike game. Open activates it and registers it with the back-navigation
 * tracker, and OnEnable then freezes game time, slides and fades the panel's pieces in, stops the
 * music and bike sound, and resets the save-point flag and star count. Close hides it, restores
 * time and audio, and Replay and goHome both call Close before loading another scene.
 */
using UnityEngine;

public class Pause_BikeMaster : MonoBehaviour {
	public GameObject[] objectsType1;
	public GameObject[] objectsType2;
	private float val=100f;

	void OnEnable () {
		// A time scale of zero halts time-scaled motion, so the tweens below pass ignoretimescale
		// to keep animating.
		Time.timeScale = 0;
		foreach (GameObject g in objectsType1) {
			// Each object starts val (100) units left of where it sits and slides back over half a
			// second.
			iTween.MoveFrom (g, iTween.Hash ("x", (g.transform.position.x - val), "time", 0.5f, "delay", 0.0f, "ignoretimescale", true));
		}
		foreach (GameObject g in objectsType2) {
			iTween.FadeFrom (g, iTween.Hash ("a", 0, "time", 0.5f, "delay", 0.0f, "ignoretimescale", true));
		}

		SoundManager.obj.StopBgM ();
		SoundManager.obj.stopBikeSound ();
		GameController.startFromSavePoint = false;
		GameController.starsCollected = 0;
	}

	public void Close(){
		gameObject.SetActive (false);
		// Time is restored here, so Replay and goHome load scenes at normal speed.
		Time.timeScale = 1;
		
		if (!SoundManager.ismutemusic) {
			SoundManager.obj.EnableMusic ();
		}
		if (!SoundManager.ismutesound) {
			SoundManager.obj.EnableSounds ();
		}
		SoundManager.obj.playBikeSound (1, 0f, true);
		if (SoundManager.obj) {
			SoundManager.obj.EnableMusic ();
			SoundManager.obj.EnableSounds ();
		}
	}

	public void Open(){
		gameObject.SetActive (true);
        UpdatePageStatus();
        if (SoundManager.obj) {
			SoundManager.obj.DisableSounds ();
			SoundManager.obj.DisableMusic ();
		}

	}
	
	public void Replay(){
		Close ();
		LevelComplte_BikeMaster.StarCount = 3;
        GameController.savepoint = Vector3.one;

        Application.LoadLevel ("InGameNew");
	}
	public void goHome(){
		Close ();

        Application.LoadLevel ("Loading");
		LoadingCs.nextlevel = "Menu";
        GameController.savepoint = Vector3.one;
    }


public void backClose()
    {
        Close();
    }



    public void UpdatePageStatus()
    {
        Debug.Log("-- UpdatePageStatus " + BackNavController.pageNavigationStr);
        BackNavController.backfunctionEvent += new BackNavController.backFunction(checkBack);

        // This check means reopening the panel appends "_" plus its name to the navigation string
        // only once.
        if (!BackNavController.pageNavigationStr.Contains("" + name))
        {
            BackNavController.pageNavigationStr += "_" + name;
            BackNavController.Instance.Checklist(gameObject);
            Debug.Log(" add this Name " + name);

        }

        Debug.Log("-- After Updating Status " + BackNavController.pageNavigationStr);
    }

    private void checkBack()
    {
        if (gameObject.activeSelf)
        {
        }
    }


}
