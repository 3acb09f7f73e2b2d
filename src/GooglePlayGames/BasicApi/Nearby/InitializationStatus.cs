namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// Describes the initialization status of the Nearby Client.
    /// </summary>
    public enum InitializationStatus
    {
        /// <summary>
        /// The initialization was successful.
        /// </summary>
        Success = 0,

        /// <summary>
        /// The initialization was not successful.  Google Play Services requires an update.
        /// </summary>
        VersionUpdateRequired = 1,

        /// <summary>
        /// The initialization was unsuccessful due to an internal error.
        /// </summary>
        InternalError = 2
    }

}
