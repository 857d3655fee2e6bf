namespace GooglePlayGames.BasicApi.Events
{
    /// <summary>
    /// Event visibility used to determine the visibility of events.
    /// </summary>
    public enum EventVisibility
    {
        /// <summary>
        /// Event's default state. Events with this visibility are not
        /// displayed to the user but continue to operate and collect data.
        /// </summary>
        Hidden = 1,

        /// <summary>
        /// Players can see these events when they view the list of events in
        /// which they have participated.
        /// </summary>
        Revealed = 2
    }
}
