using UnityEngine;

public class loading {
	/// <summary>
	/// Goes to the named scene through the Loading scene.
	/// </summary>
	public static void LoadTheLevel(string levelName) {
		Application.LoadLevel ("Loading");
		LoadingCs.nextlevel = levelName;
	}
}
