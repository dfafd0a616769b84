namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// An interface to notify the PlayGamesPlatform which conflicting save game was chosen.
    /// This interface is used when your UI has selected one of the conflicting saved games
    /// or your UI has created a new saved game that has incorporated the information from
    /// both conflicting saved games.
    /// In either case, this interface is used to notify the SDK of the correct saved game
    /// to keep, and actively changes the save state of the conflicting games.
    /// This interface is typically used when manual conflict resolution is required.
    /// </summary>
    public interface IConflictResolver
    {
        /// <summary>
        /// Chooses the saved game that the user wishes to keep.
        /// The savedGame provided must exactly match one of the metadata instances provided
        /// to the PlayGamesPlatform.SetConflictHandler callback.  This method is intended to
        /// be used when manual conflict resolution is required.  See ConflictResolutionStrategy
        /// for more details.
        /// </summary>
        /// <param name="chosenMetadata">Chosen metadata.</param>
        void ChooseMetadata(ISavedGameMetadata chosenMetadata);
    }
}
