/*
 * Spins CamPoint around its vertical axis when the user drags on the object named "BIKE OBJECT".
 * While the button is held, horizontal mouse movement drives the spin; after release the spin
 * keeps going and slows each frame.
 */
using UnityEngine;

public class ObjectOrbitRotator : MonoBehaviour {
	public GameObject CamPoint;
	public Camera Cam;
	
	RaycastHit hit;
	Ray Newray;
	bool isDown;
	float offsetx;
	float offsety;
	
	float xdiff;
	float ydiff;
	
	float initx;
	float inity;
	bool canRotate;
	void Update () 
	{
		// Each new press re-tests the hit with a 100-unit raycast from Cam. A miss blocks all
		// rotation until the next press lands on the bike.
		if(Input.GetMouseButtonDown(0))
		{
			Newray = Cam.GetComponent<Camera>().ScreenPointToRay(Input.mousePosition);
			if ( Physics.Raycast(Newray, out hit, 100.0f) && hit.transform.name=="BIKE OBJECT")
			{
				canRotate = true;
			}
			else
			{
				canRotate = false;
			}
		}
		
		
		
		// This early return also skips the decay below, so any leftover spin freezes after a
		// missed press.
		if(!canRotate)
			return;
		
		
		if(Input.GetMouseButtonDown(0))
		{
			isDown = true;
			initx = Input.mousePosition.x;
			inity = Input.mousePosition.y;
			
		} 
		if(Input.GetMouseButtonUp(0))
		{
			isDown = false;		
		}
		
		if(isDown)
		{
			xdiff = Input.mousePosition.x - initx;
			initx = Input.mousePosition.x;
			// A 50-pixel move in one frame gives 2 degrees of rotation that frame.
			offsetx = xdiff*0.04f;
			
			ydiff = Input.mousePosition.y - inity;
			inity = Input.mousePosition.y;
			offsety = ydiff*0.04f;
		}
		else
		{
			// After release the offset shrinks by 3% per frame, so 2 degrees fades to about 1
			// after roughly 23 frames.
			offsetx = offsetx*0.97f;
			offsety = offsety*0.97f;
			
		}
		
		CamPoint.transform.Rotate(0,-offsetx,0);
		
	}
	
}
