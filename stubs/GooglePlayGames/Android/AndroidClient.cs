// Stand-in for the Play Games service on the device: sign-in succeeds for a local player; while
// signed in it keeps each achievement's progress and each leaderboard's best score.
using System;
using System.Collections.Generic;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames.Android
{
	public class AndroidClient : IPlayGamesClient
	{
		private readonly Dictionary<string, double> achievements = new Dictionary<string, double>();
		private readonly Dictionary<string, long> leaderboards = new Dictionary<string, long>();
		private bool signedIn;

		public void Authenticate(Action<bool> callback)
		{
			signedIn = true;
			callback(true);
		}

		public bool IsAuthenticated()
		{
			return signedIn;
		}

		/// <summary>
		/// Keeps the progress in percent.
		/// </summary>
		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			if (signedIn)
				achievements[achievementID] = progress;
			callback(signedIn);
		}

		/// <summary>
		/// Adds the steps up.
		/// </summary>
		public void IncrementAchievement(string achievementID, int steps, Action<bool> callback)
		{
			if (signedIn)
			{
				double kept;
				achievements.TryGetValue(achievementID, out kept);
				achievements[achievementID] = kept + steps;
			}
			callback(signedIn);
		}

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			long best;
			if (signedIn && (!leaderboards.TryGetValue(board, out best) || score > best))
				leaderboards[board] = score;
			callback(signedIn);
		}

		public void ShowAchievementsUI()
		{
			Console.WriteLine("Achievements screen");
			foreach (KeyValuePair<string, double> achievement in achievements)
				Console.WriteLine("Achievement " + achievement.Key + ": " + achievement.Value);
		}

		public void ShowLeaderboardUI()
		{
			Console.WriteLine("Leaderboards screen");
			foreach (KeyValuePair<string, long> leaderboard in leaderboards)
				Console.WriteLine("Leaderboard " + leaderboard.Key + ": " + leaderboard.Value);
		}
	}
}
