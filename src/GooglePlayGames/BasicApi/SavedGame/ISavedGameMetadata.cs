namespace GooglePlayGames.BasicApi.SavedGame
{
    using System;

    /// <summary>
    /// Information about a saved game.  This is a super-set of information that
    /// might be returned as part of opening or viewing a saved game, so it may
    /// not be fully filled in.
    /// </summary>
    public interface ISavedGameMetadata
    {
        /// <summary>
        /// Gets a value indicating whether this <see cref="GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata"/> is open.
        /// </summary>
        bool IsOpen { get; }

        /// <summary>
        /// Gets the filename of this saved game.
        /// </summary>
        string Filename { get; }

        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <value>The description.</value>
        string Description { get; }

        /// <summary>
        /// Gets the cover image URL that can be used to show a cover image.
        /// This is often incorporated into custom save game picker UIs.
        /// May be null if there is no such image.
        /// </summary>
        /// <value>The cover image URL.</value>
        string CoverImageURL { get; }

        /// <summary>
        /// Gets the total time played, as reported by the save game.  Since this is
        /// reported by a client, this may not be accurate and cannot reliably be used to
        /// resolve conflicts.
        /// </summary>
        /// <value>The total time played.</value>
        TimeSpan TotalTimePlayed { get; }

        /// <summary>
        /// Gets the last time that this saved game was modified.
        /// </summary>
        /// <value>The last timestamp of the modified.</value>
        DateTime LastModifiedTimestamp { get; }
    }
}
