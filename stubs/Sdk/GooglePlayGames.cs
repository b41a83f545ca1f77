// Stand-in for Google Play Games (sign-in, leaderboards, achievements): sign-in always succeeds,
// reported scores and progress are kept, and the leaderboard UI prints a board's scores, best first.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        static PlayGamesPlatform instance;
        readonly List<Tuple<string, long>> scores = new List<Tuple<string, long>>();

        /// <summary>Makes the one platform Social.Active.</summary>
        public static PlayGamesPlatform Activate()
        {
            if (instance == null)
                instance = new PlayGamesPlatform();
            Social.Active = instance;
            return instance;
        }

        public ILocalUser localUser { get { return this; } }
        public string userName { get; private set; }

        public void Authenticate(Action<bool> callback)
        {
            // Always succeeds with the name Player, unlike Google Play Games, whose sign-in can
            // fail and report false.
            userName = "Player";
            Console.WriteLine("PlayGames signed in as " + userName);
            callback(true);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            Console.WriteLine("PlayGames ReportScore " + score + " " + board);
            scores.Add(Tuple.Create(board, score));
            callback(true);
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Console.WriteLine("PlayGames ReportProgress " + achievementID + " " + progress);
            callback(true);
        }

        public void ShowLeaderboardUI(string board)
        {
            Console.WriteLine("PlayGames leaderboard " + board);
            foreach (long score in scores.Where(s => s.Item1 == board).Select(s => s.Item2).OrderByDescending(s => s))
                Console.WriteLine("  " + userName + " " + score);
        }
    }
}
