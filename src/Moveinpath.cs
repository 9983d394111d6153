/*
 * Moves the object when Startnow is called: either along a named iTween path, or with a short rise
 * followed by a move to Pointmove. In the second mode it schedules a Reset message to the sibling
 * trigger object after each move, until Count reaches one less than the length of Movepos.
 */
using UnityEngine;

public class Moveinpath : MonoBehaviour {

public GameObject Triggerobj;

public float Timetofinish=3;

public string Moveposstring="***********To move multiplepos ";

public GameObject Pointmove; 

public Vector3[] Movepos;

public float Heightvalue=2;

public bool Ismove;

public string Pathstring;

int Count;

	// Use this for initialization
	void Start () {

		// Needs a parent; finds a Checktriggeraction anywhere under it and keeps that component's
		// object.
		if(transform.parent.GetComponentInChildren<Checktriggeraction>())
		{
			Triggerobj=transform.parent.GetComponentInChildren<Checktriggeraction>().gameObject;

		}
		}

    public void Startnow ()
    {
        if (!Ismove)
        {
            iTween.MoveTo(this.gameObject, iTween.Hash("Path", iTweenPath.GetPath("" + Pathstring), "time", Timetofinish, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else
        {
            if (!Pointmove)
            {
                return;
            }

            iTween.MoveTo(this.gameObject, iTween.Hash("y", transform.localPosition.y + Heightvalue, "time", 0.15, "easetype", "Linear", "islocal", true));
            iTween.MoveTo(this.gameObject, iTween.Hash("position", Pointmove.transform.position, "time", Timetofinish, "delay", 0.15, "easetype", "Linear", "islocal", false));

            // Only the length of Movepos is read. With 3 entries, the first two calls schedule a
            // reset and later calls do not.
            if (Count < Movepos.Length - 1)
            {
                Count += 1;
                // Fires after the 0.15 s rise delay plus the move time, when the move ends.
                Invoke("Resettrigger", Timetofinish + 0.15f);
            }

        }

    }
	
	void Resettrigger ()
    {

		// Sent from the trigger object up through its ancestors; there is no error if none of them
		// has Reset.
		if(Triggerobj)
			Triggerobj.SendMessageUpwards("Reset",SendMessageOptions.DontRequireReceiver);

	}

}
