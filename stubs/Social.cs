// Stand-in for the Play Games sign-in service behind UnityEngine.Social: records and prints what is
// reported and, when a board is shown, what it holds.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Social
	{
		public static readonly Dictionary<string, double> Achievements = new Dictionary<string, double>();
		public static readonly List<(string board, long score)> Scores = new List<(string, long)>();

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			Achievements[achievementID] = progress;
			Debug.Log($"[Social] achievement {achievementID} {progress}");
			callback(true);
		}
		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			Scores.Add((board, score));
			Debug.Log($"[Social] score {score} to {board}");
			callback(true);
		}
		public static void ShowAchievementsUI() => Debug.Log("[Social] achievements board: " + string.Join(", ", Achievements.Keys));
		public static void ShowLeaderboardUI() => Debug.Log("[Social] leaderboard: " + string.Join(", ", Scores));
	}
}
