/*
 * When Startnow runs, rotates the object on one local axis to Anglevalue after delayvalue. If
 * MoveX is set, it also moves the object to x Xamout.
 */
using UnityEngine;

public class Rotatobjectto : MonoBehaviour {

public float delayvalue;

public float Xamout;
public float Anglevalue;

public float Timetofinish=3;
public bool MoveX;

public string Axisname="z";

	// Use this for initialization
	void Start () {
	
	}
	
	void Startnow () {

		Debug.Log("rotate?? ");
		iTween.RotateTo(this.gameObject,iTween.Hash(""+Axisname,Anglevalue,"time",Timetofinish,"delay",delayvalue,"easetype","Linear","islocal",true));

		if(MoveX)
		{
			// Passes only x, so iTween defaults decide the time and the space.
			iTween.MoveTo(this.gameObject,iTween.Hash("x",Xamout));

		}

	}
	
}
