using UnityEngine;

namespace GooglePlayGames
{
	// Factory for play games clients.
	internal class PlayGamesClientFactory
	{
		// Gets the platform play games client.
		internal static GooglePlayGames.BasicApi.IPlayGamesClient GetPlatformPlayGamesClient()
		{
			if (Application.isEditor)
			{
				return new GooglePlayGames.BasicApi.DummyClient();
			}
			return new GooglePlayGames.Android.AndroidClient();
		}
	}
}
