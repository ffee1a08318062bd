namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// Interface for resolving metadata conflicts.
    /// </summary>
    public interface IConflictResolver
    {
        /// <summary>
        /// Chooses between the unmerged and metadata objects
        /// which are in conflict.  The specified metadata
        /// will be used as a base for finalizing the opening
        /// of the file and it will take the data associated
        /// with the metadata.  The metadata must be a non-null
        /// value equal (in the <see cref="object.Equals(object)"/> sense
        /// to either unmerged or original.
        /// 
        /// This may only be invoked (at most) once per metadata
        /// resolution request.  Any attempts to modify the
        /// metadata concurrently (before the conflict is resolved)
        /// or re-use the resolver after resolving the metadata will
        /// result in undefined behavior.
        /// </summary>
        /// <param name="chosenMetadata">The metadata matching
        /// either the original or unmerged metadata.</param>
        void ChooseMetadata(ISavedGameMetadata chosenMetadata);
    }
}
