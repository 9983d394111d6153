/*
 * Runs the level-fail popup: on enable it resets time scale, slides and scales its objects in,
 * shows a random fail message and plays the fail sound. The buttons call Replay to reload the
 * current scene or GoHome to return to the main menu.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class LevelFail_BikeMaster : MonoBehaviour
{

	public GameObject[] objectsType1;
	public GameObject[] objectsType2;
	public Text textToShow;
	float val = 100;
	string[] failText = {"Try  again now!","You Failed!","Track Crash!","Bike Busted!"};

	void OnEnable()
	{
		Time.timeScale = 1;

		foreach (GameObject temp in objectsType1)
		{	
			// Slides each object in from 100 units left of its current x.
			iTween.MoveFrom(temp,iTween.Hash("x",temp.transform.position.x-val,"time",0.5f,"delay",0f));
		}
		float delay = 0.5f;
		foreach (GameObject temp in objectsType2)
		{	
			iTween.ScaleFrom(temp,iTween.Hash("Scale",Vector3.zero,"time",1f,"delay",delay));
			// Staggers the scale-ins: 0.5 s, 0.7 s, 0.9 s and so on.
			delay += 0.2f;
		}
		textToShow.text = failText [UnityEngine.Random.Range (0,failText.Length)];

		if (Audiomanger.Obj) {
			Audiomanger.Obj.Levelfailsound();
		}
	}

	public void Close()
	{
		gameObject.SetActive (false);
		Time.timeScale = 1;
	}
	public void Open()
	{		
			gameObject.SetActive (true);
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
	}
}
