namespace GooglePlayGames.BasicApi.Multiplayer
{
    /// <summary>
    /// A delegate invoked with a turn based match.
    /// </summary>
    /// <param name="match">The turn based match.</param>
    /// <param name="shouldAutoLaunch">If true, the invitation should be launched immediately.</param>
    public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}
