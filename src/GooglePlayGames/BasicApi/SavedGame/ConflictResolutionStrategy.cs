namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// The strategy for handling conflicts in save games.
    /// </summary>
    /// <example>
    /// Use default resolution - automatically resolves conflicts usiing the PlayedTime field:
    /// <code>
    /// PlayGamesPlatform.Instance.SavedGame.OpenSavedGame("fileName", true,
    ///   ConflictResolutionStrategy.UseLongestPlaytime, HandleGameData);
    /// </code>
    /// </example>
    public enum ConflictResolutionStrategy
    {
        /// <summary>
        /// Conflict resolution strategy that chooses the save game with the longest playtime.
        /// Notifies the conflict callback of the conflict and the resolution.
        /// </summary>
        UseLongestPlaytime = 0,

        /// <summary>
        /// Conflict resolution strategy that chooses the original save game.
        /// This resolution uses the original save game version.
        /// Notifies the conflict callback of the conflict and the resolution.
        /// </summary>
        UseOriginal = 1,

        /// <summary>
        /// Conflict resolution strategy that chooses the unmerged save game.
        /// This resolution uses the unmerged save game version.
        /// Notifies the conflict callback of the conflict and the resolution.
        /// </summary>
        UseUnmerged = 2,
    }
}
