namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// A delegate invoked when an invitation is received.
    /// </summary>
    /// <param name="invitation">The received invitation.</param>
    /// <param name="shouldAutoAccept">If true, the invitation should be accepted immediately.</param>
    public delegate void InvitationReceivedDelegate(GooglePlayGames.BasicApi.Multiplayer.Invitation invitation, bool shouldAutoAccept);
}
