using System;

namespace GooglePlayGames
{
    /// <summary>
    /// A delegate that reports progress towards an achievement.
    /// </summary>
    internal delegate void ReportProgress(string id, double progress, Action<bool> callback);
}
