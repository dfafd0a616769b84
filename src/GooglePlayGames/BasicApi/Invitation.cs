namespace GooglePlayGames.BasicApi
{
    using System;
    using GooglePlayGames.BasicApi.Multiplayer;

    /// <summary>
    /// Delegate used to report invitations received while the game is in foreground.
    /// </summary>
    /// <param name="invitation">Invitation.</param>
    /// <param name="shouldAutoAccept">If set to <c>true</c> should auto accept.</param>
    public delegate void InvitationReceivedDelegate(Invitation invitation, bool shouldAutoAccept);
}
