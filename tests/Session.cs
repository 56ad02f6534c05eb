// Test helper: each test starts from an empty scene, empty prefs saved to a file of its own, no
// input, a 720x1280 screen at 320 dpi (the display's too), and Play Games activated on the device as
// at launch.
using System;
using System.IO;
using GooglePlayGames;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Session : IDisposable
{
	private readonly string prefsFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");

	protected Session()
	{
		GameObject.DestroyAll();
		PlayerPrefs.Open(prefsFile);
		Time.timeScale = 1;
		Input.touches = new Touch[0];
		Input.keys.Clear();
		Input.acceleration = Vector3.zero;
		Screen.width = 720;
		Screen.height = 1280;
		Screen.dpi = 320;
		AndroidJavaObject.xdpi = 0;
		Application.isEditor = false;
		Application.quitRequested = false;
		Application.openedURL = null;
		PlayGamesPlatform.Activate();
	}

	public void Dispose()
	{
		File.Delete(prefsFile);
	}

	/// <summary>
	/// The key as it was last saved to the file; what was set and not saved is dropped.
	/// </summary>
	protected int Saved(string key)
	{
		PlayerPrefs.Open(prefsFile);
		return PlayerPrefs.GetInt(key);
	}

	/// <summary>
	/// One frame with escape held, then one without.
	/// </summary>
	protected static void PressEscape()
	{
		Input.keys.Add(KeyCode.Escape);
		GameObject.Frame(0.017f);
		Input.keys.Remove(KeyCode.Escape);
		GameObject.Frame(0.017f);
	}

	/// <summary>
	/// What the achievements screen shows, then the leaderboards screen.
	/// </summary>
	protected static string Shown()
	{
		return Printed(() =>
		{
			Social.ShowAchievementsUI();
			Social.ShowLeaderboardUI();
		});
	}

	/// <summary>
	/// What the action prints.
	/// </summary>
	protected static string Printed(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter printed = new StringWriter();
		Console.SetOut(printed);
		action();
		Console.SetOut(console);
		return printed.ToString();
	}
}
