using System;

namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// The metadata associated with a (potentially unopened) saved game.
    /// </summary>
    public interface ISavedGameMetadata
    {
        /// <summary>
        /// Returns true if <em>this</em> object corresponds to an opened file.
        /// </summary>
        bool IsOpen { get; }

        /// <summary>
        /// The unique filename of the saved game.
        /// </summary>
        /// <returns>The filename</returns>
        string Filename { get; }

        /// <summary>
        /// A user-given description of the saved game.
        /// </summary>
        /// <returns>The description</returns>
        string Description { get; }

        /// <summary>
        /// A URL to an image associated with this game.
        /// </summary>
        /// <returns>The game's cover image URL</returns>
        string CoverImageURL { get; }

        /// <summary>
        /// How much time was played before the game was last updated.
        /// </summary>
        /// <returns>The total time played on the saved game.</returns>
        TimeSpan TotalTimePlayed { get; }

        /// <summary>
        /// When the saved game was last updated.
        /// </summary>
        /// <returns>The timestamp of the last modification.</returns>
        DateTime LastModifiedTimestamp { get; }
    }
}
