/// <summary>
/// Holds a single static flag for daily-challenge level play, false by default.
/// </summary>
public class DailyChallangePage_BM {
	public static bool isDailyChalLevelPlaying;
}
