namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// A status code returned for requests to the manager UI for
    /// selecting a saved game.
    /// </summary>
    public enum SelectUIStatus : int
    {
        /// <summary>
        /// A saved game was selected.
        /// </summary>
        SavedGameSelected = 1,

        /// <summary>
        /// The user closed the UI without making a choice.
        /// </summary>
        UserClosedUI = 2,

        /// <summary>
        /// An internal error occurred during display of the manager UI.
        /// </summary>
        InternalError = -1,

        /// <summary>
        /// The UI timed out before the user could make a choice.
        /// </summary>
        TimeoutError = -2,

        /// <summary>
        /// User's authentication was invalid.
        /// </summary>
        AuthenticationError = -3,

        /// <summary>
        /// An input to the UI was invalid.
        /// </summary>
        BadInputError = -4,
    }
}
