/*
 * Holds one static position, zero until set, kept across scene loads.
 */
using UnityEngine;

public class triggercheck {
	public static Vector3 savepos;
}
