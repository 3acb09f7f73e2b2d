namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// Describes how a conflict should be handled.
    /// </summary>
    public enum ConflictResolutionStrategy
    {
        /// <summary>
        /// The saved data with the longest play time should be used.
        /// </summary>
        UseLongestPlaytime,

        /// <summary>
        /// The original saved game should be used.
        /// </summary>
        UseOriginal,

        /// <summary>
        /// The conflicting (unmerged) saved game should be used.
        /// </summary>
        UseUnmerged,

        /// <summary>
        /// The conflict should be resolved manually, by the current user.
        /// </summary>
        UseManual,

        /// <summary>
        /// Platform uses its own heuristics to resolve the conflict.  If all
        /// devices have network connectivity during the conflict, then they
        /// should all make the same decision.
        /// </summary>
        UseLastKnownGood,

        /// <summary>
        /// The last modified timestamp on each of the versions determines which
        /// is most recent.  The more recent is used to resolve the conflict.
        /// </summary>
        UseMostRecentlySaved
    }
}
