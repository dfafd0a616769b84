namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// Suggested status parameters passed back to a callback from some save game APIs.
    /// </summary>
    public enum SavedGameRequestStatus
    {
        /// <summary>
        /// Success
        /// </summary>
        Success = 1,

        /// <summary>
        /// Timeout error
        /// </summary>
        TimeoutError = -1,

        /// <summary>
        /// Internal error
        /// </summary>
        InternalError = -2,

        /// <summary>
        /// Authentication error
        /// </summary>
        AuthenticationError = -3,

        /// <summary>
        /// Bad bad parameter or open is called a second time
        /// </summary>
        BadInputError = -4,
    }

    /// <summary>
    /// Suggested parameters that callers can use when informing the UI of the
    /// result of a user's action.
    /// </summary>
    public enum SelectUIStatus
    {
        /// <summary>
        /// A saved game was selected.
        /// </summary>
        SavedGameSelected = 1,

        /// <summary>
        /// The user closed the UI without selecting a saved game.
        /// </summary>
        UserClosedUI = 2,

        /// <summary>
        /// Internal error
        /// </summary>
        InternalError = -1,

        /// <summary>
        /// Timeout error
        /// </summary>
        TimeoutError = -2,

        /// <summary>
        /// Authentication error
        /// </summary>
        AuthenticationError = -3,

        /// <summary>
        /// Bad bad parameter or open is called a second time
        /// </summary>
        BadInputError = -4,
    }
}
