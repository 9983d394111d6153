// Stand-in for the ad service (not rebuilt): no ad is shown, only a log line; the rewarded video
// "plays" at once and calls back that it was watched.
using System;
using UnityEngine;

public class AdManager : MonoBehaviour
{
	public enum PageType { InGame, LC }
	public static AdManager instance;

	void Awake()
	{
		instance = this;
	}

	public void RunActions(PageType page, int level, int score)
	{
		Debug.Log("AdManager stand-in: no ad on " + page);
	}

	public void ShowRewardVideoWithCallback(Action<bool> callback)
	{
		callback(true);
	}
}
