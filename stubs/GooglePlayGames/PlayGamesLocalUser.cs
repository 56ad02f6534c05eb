// Stand-in for the Play Games plug-in's local user, whose sign-in goes to the service's client.
using System;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesLocalUser : ILocalUser
	{
		private readonly IPlayGamesClient client;

		internal PlayGamesLocalUser(IPlayGamesClient client)
		{
			this.client = client;
		}

		public bool authenticated { get { return client.IsAuthenticated(); } }

		public void Authenticate(Action<bool> callback)
		{
			client.Authenticate(callback);
		}
	}
}
