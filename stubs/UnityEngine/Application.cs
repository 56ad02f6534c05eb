// Stand-in for the Unity engine: time, the screen and the application, which the host sets.
using System;

namespace UnityEngine
{
	public static class Time
	{
		static Time()
		{
			timeScale = 1;
		}

		public static float deltaTime { get; internal set; }

		public static float timeScale { get; set; }
	}

	public static class Screen
	{
		public static int width { get; set; }

		public static int height { get; set; }

		public static float dpi { get; set; }

		public static int sleepTimeout { get; set; }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public enum RuntimePlatform
	{
		Android
	}

	public static class Application
	{
		/// <summary>
		/// Host handles: whether Quit was asked for, and the last address asked to be opened.
		/// </summary>
		public static bool quitRequested;
		public static string openedURL;

		public static bool isEditor { get; set; }

		public static RuntimePlatform platform { get; set; }

		public static void Quit()
		{
			quitRequested = true;
			Console.WriteLine("Quit asked");
		}

		public static void OpenURL(string url)
		{
			openedURL = url;
			Console.WriteLine("Open " + url);
		}
	}
}
