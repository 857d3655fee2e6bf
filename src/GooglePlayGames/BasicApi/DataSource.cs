namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Describes where Play Games should look for data before calling the callback.
    /// </summary>
    public enum DataSource
    {
        /// <summary>
        /// Zero is the enum default, so an unset field reads cache or network.
        /// </summary>
        ReadCacheOrNetwork = 0,  // default
        ReadNetworkOnly, // ignore cache, go to network directly (always returns fresh data)
    }
}
