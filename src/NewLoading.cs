/*
 * Exposes a public UI Image field; its Awake, Start and Update methods are empty.
 */
using UnityEngine;

public class NewLoading : MonoBehaviour
{
	public UnityEngine.UI.Image LoadingBar;
	
	void Awake()
	{
		
	}

	void Start () {
		
	}
	
	void Update () {
	}
}
