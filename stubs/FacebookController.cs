// Stand-in for the social (Facebook) service (not rebuilt): a share is logged and nothing is sent.
using UnityEngine;

public class FacebookController
{
	public static FacebookController instance = new FacebookController();

	public void FBShare()
	{
		Debug.Log("FacebookController stand-in: share logged, nothing sent");
	}
}
