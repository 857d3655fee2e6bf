namespace GooglePlayGames.BasicApi
{
    // Collection filter for public or social scores.
    public enum LeaderboardCollection
    {
        /// <summary>
        /// Numbering starts at 1, so a default of 0 matches no named member.
        /// </summary>
        Public = 1 /* LeaderboardVariant.COLLECTION_PUBLIC */,
        Social = 2 /* LeaderboardVariant.COLLECTION_SOCIAL */
    };
}
