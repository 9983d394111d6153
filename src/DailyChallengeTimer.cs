/// <summary>
/// Holds a single static flag for whether the daily challenge is active.
/// </summary>
public class DailyChallengeTimer {
	public static bool DailyChallangeActive;
}
