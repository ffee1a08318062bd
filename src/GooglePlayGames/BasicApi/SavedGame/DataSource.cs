namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// A data source from which the state of saved game can be
    /// obtained.
    /// </summary>
    public enum DataSource
    {
        /// <summary>
        /// Try a read from cache if fresh, otherwise wait for a
        /// network read.  This is the preferred strategy.
        /// </summary>
        ReadCacheOrNetwork,

        /// <summary>
        /// Force read from the network if available.
        /// </summary>
        ReadNetworkOnly,
    }
}
