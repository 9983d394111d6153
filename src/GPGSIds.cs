/// <summary>
/// Holds compile-time string identifiers for five achievements and a high-score leaderboard; being
/// const, their values are copied into calling code when it is compiled.
/// </summary>
public static class GPGSIds {
	public const string achievement_5 = "YOUR_ACHIEVEMENT_5_ID";
	public const string leaderboard_high_score = "YOUR_LEADERBOARD_HIGH_SCORE_ID";
	public const string achievement_1 = "YOUR_ACHIEVEMENT_1_ID";
	public const string achievement_2 = "YOUR_ACHIEVEMENT_2_ID";
	public const string achievement_3 = "YOUR_ACHIEVEMENT_3_ID";
	public const string achievement_4 = "YOUR_ACHIEVEMENT_4_ID";
}
