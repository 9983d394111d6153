using UnityEngine;

/// <summary>
/// In the Loading scene, loads the scene named by nextlevel.
/// </summary>
public class LoadingCs : MonoBehaviour {
	public static string nextlevel;

	void Start() {
		Application.LoadLevel (nextlevel);
	}
}
