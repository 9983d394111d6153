/*
 * When Startnow is called, moves the object on one local axis to Valuetomove over timetofinish
 * seconds, after waiting delayvalue seconds.
 */
using UnityEngine;

public class Simplemove : MonoBehaviour {
public string Axisname="x";

public float Valuetomove;

public float delayvalue;


public float timetofinish=1;

	// Use this for initialization
	void Start () {
	
	}
	
	public void Startnow () {

		iTween.MoveTo(this.gameObject,iTween.Hash(""+Axisname,Valuetomove,"time",timetofinish,"delay",delayvalue,"islocal",true));
	
	}

}
