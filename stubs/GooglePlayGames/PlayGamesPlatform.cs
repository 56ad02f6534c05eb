// Stand-in for the Play Games plug-in's platform, which is also its local user: it hands the game's
// sign-in and social calls to the service's client; the service itself is not rebuilt.
using System;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser
	{
		private readonly IPlayGamesClient client;

		internal PlayGamesPlatform(IPlayGamesClient client)
		{
			this.client = client;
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

		public ILocalUser localUser { get { return this; } }

		public bool authenticated { get { return client.IsAuthenticated(); } }

		public void Authenticate(Action<bool> callback)
		{
			client.Authenticate(callback);
		}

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
