using UnityEngine;

/// <summary>
/// Counts the level's play time until the level is completed.
/// </summary>
public class Timer : MonoBehaviour {
	public static int Minutes;
	public static int Seconds;
	float playTime;

	void Start() {
		Minutes = 0;
		Seconds = 0;
	}
	void Update() {
		if (!GameController.isLevelCompleted) {
			playTime += Time.deltaTime;
			Minutes = (int)playTime / 60;
			Seconds = (int)playTime % 60;
		}
	}
}
