/*
 * Moves this object once, by iTween, along the local axis Posi to EndVal when a wheel enters its
 * trigger. When ReffObj is set, wheel hits move ReffObj's Color_Lift instead. isTriggered makes
 * MoveObject act only once.
 */
using UnityEngine;

public class Color_Lift : MonoBehaviour {
	public float EndVal;
	public float time;
	public float delay;
	public string Posi;
	bool isTriggered;
	public GameObject ReffObj;
	// Use this for initialization
	void Start () {
	
	}
	public void MoveObject()
	{
		if (!isTriggered) {
			isTriggered = true;
			iTween.MoveTo (gameObject, iTween.Hash (Posi, EndVal, "time", time, "delay", delay, "islocal", true,"easetype",iTween.EaseType.linear));
	
		}
	}
	void OnTriggerEnter2D(Collider2D coll)
	{
		// Moves itself only if it has no ReffObj and has not moved yet. Every other wheel hit goes
		// to MoveReffObject, which does nothing when ReffObj is null.
		if ((coll.name == "coll_front_wheel" && !isTriggered && ReffObj == null) || (coll.name == "coll_rear_wheel"&& !isTriggered && ReffObj == null)) {
			MoveObject();
		}
		else if((coll.name == "coll_front_wheel" )|| coll.name == "coll_rear_wheel"){
			MoveReffObject();
		}
	}
	void MoveReffObject()
	{
		if (ReffObj != null) {
			if(ReffObj.GetComponent<Color_Lift>()){
				ReffObj.GetComponent<Color_Lift>().MoveObject();
		
			}
		}
	}
}
