namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Possible value of the leaderboard to be showed first when the leaderboard UI is shown.
    /// </summary>
    public enum LeaderboardStart
    {
        // Always start at the first score: either the first rank or 12:00 am today
        TopScores = 1,
        // Start centered on the player's best score
        PlayerCentered = 2,
    };
}
