// Stand-in for the Play Games plug-in: what the platform asks of the service's client.
using System;

namespace GooglePlayGames.BasicApi
{
	public interface IPlayGamesClient
	{
		void Authenticate(Action<bool> callback);

		bool IsAuthenticated();

		void ReportProgress(string achievementID, double progress, Action<bool> callback);

		void IncrementAchievement(string achievementID, int steps, Action<bool> callback);

		void ReportScore(long score, string board, Action<bool> callback);

		void ShowAchievementsUI();

		void ShowLeaderboardUI();
	}
}
