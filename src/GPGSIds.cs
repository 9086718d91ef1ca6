/// <summary>
/// Holds the achievement and leaderboard identifiers as compile-time string constants, so callers
/// share one name for each. Because they are const, each value is copied into the calling code at
/// compile time, so changing one means recompiling those callers.
/// </summary>
public static class GPGSIds {
	public const string achievement_welcome = "ACHIEVEMENT_WELCOME_ID";
	public const string leaderboard_score_collected = "LEADERBOARD_SCORE_COLLECTED_ID";
    public const string achievement_the_first_ten_scores = "ACHIEVEMENT_THE_FIRST_TEN_SCORES_ID";
    public const string achievement_the_flappy_mermaid = "ACHIEVEMENT_THE_FLAPPY_MERMAID_ID";
    public const string achievement_the_incredible_thousand = "ACHIEVEMENT_THE_INCREDIBLE_THOUSAND_ID";
    public const string leaderboard_the_best_attempt = "LEADERBOARD_THE_BEST_ATTEMPT_ID";
    public const string achievement_the_city_lightning = "ACHIEVEMENT_THE_CITY_LIGHTNING_ID";
    public const string achievement_the_first_hundred_scores = "ACHIEVEMENT_THE_FIRST_HUNDRED_SCORES_ID";
    public const string achievement_the_great_forester = "ACHIEVEMENT_THE_GREAT_FORESTER_ID";
    public const string achievement_the_winner_of_the_rainbow_mashrooms = "ACHIEVEMENT_THE_WINNER_OF_THE_RAINBOW_MASHROOMS_ID";
    public const string achievement_the_space_shark = "ACHIEVEMENT_THE_SPACE_SHARK_ID";
}
