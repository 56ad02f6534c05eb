/*
 * Drives start-up through the basic scripts and the main menu. Progress counters queued in
 * PlayerPrefs are expected to be reported after a successful sign-in and then zeroed. A failed
 * sign-in in the editor must keep them and switch automatic sign-in off. The idle achievement
 * waits for twenty seconds on the main menu.
 */
using GooglePlayGames;
using UnityEngine;
using Xunit;

public class LaunchTests : Session
{
	[Fact]
	public void LaunchSignsInAndSendsTheQueuedProgress()
	{
		PlayerPrefs.SetInt("Auto Sign-in", 1);
		PlayerPrefs.SetInt("Appreciated", 1);
		PlayerPrefs.SetInt("PracticeMakesPerfect", 2);
		PlayerPrefs.SetInt("Dedicated", 3);
		BasicScripts basic = Program.Script<BasicScripts>("basic scripts", true);

		GameObject.Frame(0.017f);

		// The pattern accepts only back1 through back17.
		Assert.Matches("^back([1-9]|1[0-7])$", basic.mainBackground.texture.name);
		Assert.IsType<PlayGamesPlatform>(Social.Active);
		Assert.True(Social.localUser.authenticated);
		string shown = Shown();
		// Appreciated is reported as 100, while PracticeMakesPerfect and each of the three
		// Dedicated achievements carry the stored count.
		Assert.Contains("ACHIEVEMENT_ID_APPRECIATED: 100", shown);
		Assert.Contains("ACHIEVEMENT_ID_PRACTICE_MAKES_PERFECT: 2", shown);
		Assert.Contains("ACHIEVEMENT_ID_DEDICATED_1: 3", shown);
		Assert.Contains("ACHIEVEMENT_ID_DEDICATED_2: 3", shown);
		Assert.Contains("ACHIEVEMENT_ID_DEDICATED_3: 3", shown);
		Assert.Equal(0, PlayerPrefs.GetInt("Appreciated") + PlayerPrefs.GetInt("PracticeMakesPerfect") + PlayerPrefs.GetInt("Dedicated"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void AFailedSignInInTheEditorTurnsAutoSignInOff()
	{
		Application.isEditor = true;
		PlayerPrefs.SetInt("Auto Sign-in", 1);
		PlayerPrefs.SetInt("Dedicated", 3);
		Program.Script<BasicScripts>("basic scripts", true);

		GameObject.Frame(0.017f);

		Assert.False(Social.localUser.authenticated);
		Assert.Equal(0, Saved("Auto Sign-in"));
		Assert.Equal(3, PlayerPrefs.GetInt("Dedicated"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void TheIdleAchievementComesAfterTwentySecondsOnTheMainMenu()
	{
		Social.localUser.Authenticate(success => { });
		Program.Script<MainMenuActive>("main menu", true);

		// 19.9 stays under the twenty seconds, and the next 0.2 reaches 20.1.
		Program.Run(19.9f);
		Assert.DoesNotContain("YOUR_ACHIEVEMENT_ID", Shown());
		Program.Run(0.2f);
		Assert.Contains("YOUR_ACHIEVEMENT_ID: 100", Shown());
	}
}
