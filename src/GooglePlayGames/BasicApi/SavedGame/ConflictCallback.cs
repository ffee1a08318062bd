namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// Callback for resolving conflicts in saved game metadata.
    /// </summary>
    public delegate void ConflictCallback(IConflictResolver resolver,
                                          ISavedGameMetadata original,
                                          byte[] originalData,
                                          ISavedGameMetadata unmerged,
                                          byte[] unmergedData);
}
