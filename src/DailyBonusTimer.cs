using System;

public class DailyBonusTimer {
	/// <summary>
	/// Days since the last daily bonus, more than 0 when one is due; the time of a due bonus is
	/// kept for the next check.
	/// </summary>
	public static int CheckDailyCoins() {
		string last = PlayerPrefManager.getStrVal (PlayerPrefManager.dailyCTime);
		int days = last == "" ? 1 : (int)(DateTime.Now - new DateTime (long.Parse (last))).TotalDays;
		if (days > 0) {
			PlayerPrefManager.setStrVal (PlayerPrefManager.dailyCTime, DateTime.Now.Ticks.ToString ());
		}
		return days;
	}
}
