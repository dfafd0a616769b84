namespace GooglePlayGames
{
    using System;

    /// <summary>
    /// A procedure for reporting progress to the Google Play Games service.
    /// The id is the achievement/leaderboard id, the progress is the number
    /// to report and the callback is a procedure to receive the completion
    /// status.
    /// </summary>
    internal delegate void ReportProgress(string id, double progress, Action<bool> callback);
}
