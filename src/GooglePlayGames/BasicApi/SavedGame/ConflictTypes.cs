namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// A callback passed to GetSavedGame and OpenSavedGame that informs the caller if there was
    /// a conflict between baseDataset and cacheData.  This is not always invoked in places where
    /// it would be expected, so it is recommended to use IConflictResolver.ResolveConflict directly.
    /// </summary>
    public delegate void ConflictCallback(
        IConflictResolver resolver,
        ISavedGameMetadata original,
        byte[] originalData,
        ISavedGameMetadata unmerged,
        byte[] unmergedData);
}
