namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// A status code returned for requests to manipulate saved games.
    /// </summary>
    public enum SavedGameRequestStatus : int
    {
        /// <summary>
        /// Success.
        /// </summary>
        Success = 1,

        /// <summary>
        /// A timeout blocked the request.
        /// </summary>
        TimeoutError = -1,

        /// <summary>
        /// An internal error occurred in processing the request.
        /// </summary>
        InternalError = -2,

        /// <summary>
        /// User's authentication was invalid.
        /// </summary>
        AuthenticationError = -3,

        /// <summary>
        /// One or more inputs from the user were invalid.
        /// </summary>
        BadInputError = -4,
    }
}
