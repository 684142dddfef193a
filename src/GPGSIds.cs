/// <summary>
/// Compile-time string identifiers for one leaderboard and two achievements, readable anywhere
/// through this static class.
/// </summary>
public static class GPGSIds {
	public const string leaderboard_king_of_mathematics = "LEADERBOARD_ID_PLACEHOLDER";
	public const string achievement_20_tasks = "ACHIEVEMENT_20_TASKS_ID_PLACEHOLDER";
	public const string achievement_40_tasks = "ACHIEVEMENT_40_TASKS_ID_PLACEHOLDER";
}
