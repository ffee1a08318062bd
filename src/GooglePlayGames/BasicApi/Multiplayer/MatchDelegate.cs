namespace GooglePlayGames.BasicApi.Multiplayer
{
    /// <summary>
    /// A delegate that represents a callback function that is called when
    /// a match occurs.
    /// </summary>
    /// <param name="match">The match.</param>
    /// <param name="shouldAutoLaunch">
    /// Whether or not the match should be automatically launched.
    /// </param>
    public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}
