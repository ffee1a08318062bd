namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// A strategy for automatically resolving in-app conflicts in
    /// <see cref="ISavedGameMetadata"/>.
    /// </summary>
    public enum ConflictResolutionStrategy
    {
        /// <summary>
        /// Prefer the metadata with the longest playtime when
        /// resolving conflicts.
        /// </summary>
        UseLongestPlaytime,

        /// <summary>
        /// Always prefer the original metadata when resolving
        /// conflicts.  This includes conflicts during updates
        /// of saved game metadata, as well as conflicts during
        /// initial load.
        /// </summary>
        UseOriginal,

        /// <summary>
        /// Always prefer the unmerged metadata when resolving
        /// conflicts.  This includes conflicts during updates
        /// of saved game metadata, as well as conflicts during
        /// initial load.
        /// </summary>
        UseUnmerged,
    }
}
