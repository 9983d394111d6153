/*
 * A trigger whose renderer is hidden at Start. On a front-wheel hit it sends RotateObject to
 * Refobj once. As a roller, Refobj's body is held kinematic until the trigger fires, then released
 * to physics, and this trigger's box collider is turned off.
 */
using UnityEngine;

public class Color_Obj_Trigger : MonoBehaviour {
	public GameObject Refobj;
	bool isTriggered;
	public bool isRoller;
	// Use this for initialization
	void Start () {
		if (GetComponent<Renderer> ()) {
			GetComponent<Renderer>().enabled=false;
		}
		if (isRoller && Refobj.GetComponent<Rigidbody2D> ()) {
			Refobj.GetComponent<Rigidbody2D>().isKinematic=true;
		}
	}
	
	void OnTriggerEnter2D(Collider2D coll)
	{
		if (coll.name == "coll_front_wheel" && !isTriggered && !isRoller) {
			if (Refobj != null) {
				Refobj.SendMessage("RotateObject");
				isTriggered=true;
			}
			
		}
		else if(isRoller && Refobj.GetComponent<Rigidbody2D>()){

			Refobj.GetComponent<Rigidbody2D>().isKinematic=false;
			if(transform.GetComponent<BoxCollider2D>())
				transform.GetComponent<BoxCollider2D>().enabled=false;
		}
	}
}
