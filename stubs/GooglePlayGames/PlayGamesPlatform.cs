// Stand-in for the Play Games plug-in's platform, which hands the game's social calls to the
// service's client; the service itself is not rebuilt.
using System;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform
	{
		private readonly IPlayGamesClient client;
		private readonly PlayGamesLocalUser user;

		internal PlayGamesPlatform(IPlayGamesClient client)
		{
			this.client = client;
			user = new PlayGamesLocalUser(client);
		}

		/// <summary>
		/// Makes a platform over the client for this platform and sets it as Social.Active.
		/// </summary>
		public static PlayGamesPlatform Activate()
		{
			PlayGamesPlatform platform = new PlayGamesPlatform(PlayGamesClientFactory.GetPlatformPlayGamesClient());
			Social.Active = platform;
			return platform;
		}

		public ILocalUser localUser { get { return user; } }

		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			client.ReportProgress(achievementID, progress, callback);
		}

		public void IncrementAchievement(string achievementID, int steps, Action<bool> callback)
		{
			client.IncrementAchievement(achievementID, steps, callback);
		}

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			client.ReportScore(score, board, callback);
		}

		public void ShowAchievementsUI()
		{
			client.ShowAchievementsUI();
		}

		public void ShowLeaderboardUI()
		{
			client.ShowLeaderboardUI();
		}
	}
}
