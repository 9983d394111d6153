using UnityEngine;

/// <summary>
/// Bobs the object along one local axis, bouncing back and forth without end from the first frame.
/// </summary>
public class Ping : MonoBehaviour {
public  string Axisname="y";

public float Value=1;

public float Timetofinish=1;

	// Use this for initialization
	void Start () {

		iTween.MoveTo(this.gameObject,iTween.Hash(""+Axisname,Value,"time",Timetofinish,"easetype",iTween.EaseType.easeOutSine,"islocal",true,"Looptype",iTween.LoopType.pingPong));
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
