namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// ReadCacheOrNetwork is 0, so it is the default when no value is set.
    /// </summary>
    public enum DataSource
    {
        /// <summary>
        /// Read may return cached data. Recommended for most cases.
        /// </summary>
        ReadCacheOrNetwork,
        /// <summary>
        /// Read did not succeed or timedout when using network. Recommended for testing purposes only.
        /// </summary>
        ReadNetworkOnly,
    }
}
