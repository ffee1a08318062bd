// Stand-in for Google Play Games' platform (no registry serves the plugin, and the sign-in and
// leaderboard service is not rebuilt): the player is signed in at once, each report is printed and
// answers success, and the best score of each board is kept to show on the leaderboard.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        private readonly Dictionary<string, long> bestScores = new Dictionary<string, long>();

        /// <summary>
        /// Makes a new platform the one that Social's calls go to.
        /// </summary>
        public static void Activate()
        {
            Social.Active = new PlayGamesPlatform();
        }

        public ILocalUser localUser { get; } = new LocalUser();

        /// <summary>
        /// The best score reported on each board.
        /// </summary>
        public IReadOnlyDictionary<string, long> BestScores
        {
            get { return bestScores; }
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            Console.WriteLine("Play Games: board " + board + " score " + score);
            long best;
            if (!bestScores.TryGetValue(board, out best) || score > best)
            {
                bestScores[board] = score;
            }
            callback(true);
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Console.WriteLine("Play Games: achievement " + achievementID + " progress " + progress);
            callback(true);
        }

        public void ShowLeaderboardUI()
        {
            foreach (KeyValuePair<string, long> board in bestScores)
            {
                Console.WriteLine("Play Games leaderboard: board " + board.Key + " best " + board.Value);
            }
        }

        private class LocalUser : ILocalUser
        {
            public void Authenticate(Action<bool> callback)
            {
                callback(true);
            }
        }
    }
}
