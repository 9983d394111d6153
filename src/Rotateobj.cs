/*
 * Rotates the object around one local axis from Start. With Isrotate it runs a looping RotateBy;
 * otherwise it swings between +Value and -Value, with Rotate1 and Rotate2 scheduling each other
 * without end.
 */
using UnityEngine;

public class Rotateobj : MonoBehaviour {

	public bool Isrotate;
	public string Loopis="**********Loopalways**********";
	public float Timetofinish;
	public float Value;
	public string Axisname="Z";

	public string Loopis2="***********Rotatealwyas******";
	// Use this for initialization



	void Start () {
		if(Isrotate)
		{
		iTween.RotateBy(this.gameObject,iTween.Hash(""+Axisname,Value,"time",Timetofinish,"easetype","Linear","islocal",true,"loopType",iTween.LoopType.loop)); 
		}
		else
		{

			Rotate1();

		}

	
	}

	void Rotate1 ()
    {
        iTween.RotateTo(this.gameObject, iTween.Hash("" + Axisname, Value, "time", Timetofinish, "easetype", "Linear", "islocal", true, "loopType", iTween.LoopType.pingPong)); 
		// Each swing starts Timetofinish plus 0.25 s after the last one; with Timetofinish 1, that
		// is every 1.25 s.
		Invoke("Rotate2",Timetofinish+0.25f);
	}
	void Rotate2 ()
    {
        iTween.RotateTo(this.gameObject, iTween.Hash("" + Axisname, -Value, "time", Timetofinish, "easetype", "Linear", "islocal", true, "loopType", iTween.LoopType.pingPong)); 
		Invoke("Rotate1",Timetofinish+0.25f);
	}

	// Update is called once per frame
	void Update () {
	
	}
	
}
