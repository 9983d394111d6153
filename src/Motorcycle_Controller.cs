/// <summary>
/// Holds one static int score, zero until set, kept across scene loads.
/// </summary>
public class Motorcycle_Controller {
	public static int score;
}
