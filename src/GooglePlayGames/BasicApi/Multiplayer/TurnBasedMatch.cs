namespace GooglePlayGames.BasicApi.Multiplayer
{
    using System;

    /// <summary>
    /// Delegate used to deliver matches to UI for further progression.
    /// </summary>
    /// <param name="match">Match.</param>
    /// <param name="shouldAutoLaunch">If set to <c>true</c> match
    /// should be launched upon receiving delegate call.</param>
    public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}
