public class StarsManager {
	/// <summary>
	/// The stars picked up in the level, which GameController.starsCollected counts.
	/// </summary>
	public static int starCount {
		get { return GameController.starsCollected; }
		set { GameController.starsCollected = value; }
	}
}
