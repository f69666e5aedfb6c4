/// <summary>
/// Holds string constants naming four achievements and one leaderboard, so other code refers to
/// these IDs by constant name instead of repeating string literals.
/// </summary>
public static class GPGSIds {
	public const string achievement_unlock_space_force_lanverix = "YOUR_ACHIEVEMENT_ID_UNLOCK_SPACE_FORCE";
	public const string achievement_score_100_points = "YOUR_ACHIEVEMENT_ID_SCORE_100";
	public const string leaderboard_kings_crossing_top_dawgs = "YOUR_LEADERBOARD_ID_TOP";
	public const string achievement_score_50_points = "YOUR_ACHIEVEMENT_ID_SCORE_50";
	public const string achievement_all_around_player = "YOUR_ACHIEVEMENT_ID_ALL_AROUND";
}
