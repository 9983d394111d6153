/*
 * Rotates this object with iTween to Toval on the local axis named by Posi, over time seconds,
 * when RotateObject is called (Color_Obj_Trigger sends it).
 */
using UnityEngine;

public class ColorPath_Rotate : MonoBehaviour {
	public float Toval;
	public float time;
	public string Posi;
	// Use this for initialization
	void Start () {
	
	}
	public void RotateObject()
	{
		iTween.RotateTo (gameObject,iTween.Hash (Posi, Toval, "time", time,"islocal",true));
	}
}
