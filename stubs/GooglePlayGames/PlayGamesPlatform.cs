// Stand-in for Google Play Games (GooglePlayGames), a sign-in service that is not rebuilt here:
// Activate makes it Social.Active; a local player signs in unless a test's own call sets
// RefuseSignIn; progress and scores are kept in memory and answered with success while signed in.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        /// <summary>For tests: sign-in answers failure while this is set.</summary>
        public static bool RefuseSignIn { get; set; }

        public readonly Dictionary<string, double> Achievements = new Dictionary<string, double>();
        public readonly Dictionary<string, long> Scores = new Dictionary<string, long>();

        public static PlayGamesPlatform Activate()
        {
            if (!(Social.Active is PlayGamesPlatform)) Social.Active = new PlayGamesPlatform();
            return (PlayGamesPlatform)Social.Active;
        }

        public ILocalUser localUser { get { return this; } }

        public bool authenticated { get; private set; }

        public void Authenticate(Action<bool> callback)
        {
            authenticated = !RefuseSignIn;
            callback(authenticated);
        }

        public void SignOut()
        {
            authenticated = false;
            Debug.Log("[Play Games stand-in] signed out");
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (authenticated) Achievements[achievementID] = progress;
            callback(authenticated);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (authenticated) Scores[board] = score;
            callback(authenticated);
        }

        public void ShowLeaderboardUI(string leaderboardId)
        {
            Debug.Log("[Play Games stand-in] leaderboard " + leaderboardId + ": " + (Scores.TryGetValue(leaderboardId, out long best) ? best.ToString() : "no score"));
        }

        public void ShowAchievementsUI()
        {
            Debug.Log("[Play Games stand-in] achievements: " + (Achievements.Count == 0 ? "none" : string.Join(", ", Achievements.Keys)));
        }
    }
}
