namespace GooglePlayGames.BasicApi.Multiplayer
{
    /// <summary>Match delegate.</summary>
    /// <param name="match">The match that was received.</param>
    /// <param name="shouldAutoLaunch">True when the player is expected to immediately
    ///     launch a game (ie. when a 'Your Turn' notification is clicked)
    /// </param>
    public delegate void MatchDelegate(TurnBasedMatch match,
        bool shouldAutoLaunch);
}
