namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Describes how data should be loaded.
    /// </summary>
    public enum DataSource
    {
        /// <summary>
        /// Reads from a locally cached value, or requests an update from the server.
        /// </summary>
        ReadCacheOrNetwork,

        /// <summary>
        /// Always load the data from the network.
        /// </summary>
        ReadNetworkOnly,
    }
}
