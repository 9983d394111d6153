/// <summary>
/// Holds one static day number for the daily bonus.
/// </summary>
public class DailyBonus {
	public static int CurrentDay;
}
