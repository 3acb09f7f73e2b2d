namespace GooglePlayGames.BasicApi
{
  /// <summary>
  /// All three enums start at 1, so a default zero value names no member.
  /// </summary>
  public enum LeaderboardTimeSpan
  {
    Daily = 1,
    Weekly = 2,
    AllTime = 3
  }

  public enum LeaderboardCollection
  {
    /// <summary>
    /// This collection includes all players in the game.
    /// </summary>
    Public = 1,

    /// <summary>
    /// This collection is only populated with social players who are connected
    /// to the current player's social network.
    /// </summary>
    Social = 2
  }

  public enum LeaderboardStart
  {
    TopScores = 1,
    PlayerCentered = 2
  }
}
