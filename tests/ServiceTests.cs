/*
 * Checks the menu buttons that reach the game service and the store, and the scripts that size the
 * on-screen controls from the display's density. Each test builds scripts with Program.Button or
 * Program.Script on the fresh scene that Session provides. It then runs them through Program.Tap
 * or GameObject.Frame and reads back prefs, printed output, the time scale or GUI insets. The
 * three layout tests share the Layout wiring, in which each scaler reads the ScreenDPI object and
 * two GUI scalers read the ScaleButtons object.
 */
using UnityEngine;
using Xunit;

public class ServiceTests : Session
{
	[Fact]
	public void AchievementsSignsInFirstOpensTheScreenAndSendsTheQueuedProgress()
	{
		// Progress queued before sign-in; the tap is expected to report it and reset the count to
		// 0.
		PlayerPrefs.SetInt("PracticeMakesPerfect", 2);
		OnAchievementsClick achievements = Program.Button<OnAchievementsClick>("achievements", 100);

		string printed = Printed(() => Program.Tap(achievements.guiTexture));

		Assert.StartsWith("Achievements screen", printed);
		Assert.True(Social.localUser.authenticated);
		Assert.Equal(0, PlayerPrefs.GetInt("PracticeMakesPerfect"));
		Assert.Contains("ACHIEVEMENT_PRACTICE_MAKES_PERFECT_ID: 2", Shown());
		Assert.Equal(1, Time.timeScale);
		// Saved reopens the prefs file, so this passes only if the sign-in flag was written to
		// disk, not merely set.
		Assert.Equal(1, Saved("Auto Sign-in"));
	}

	[Fact]
	public void InTheEditorTheScreensStaySignedOutAndKeepTheQueue()
	{
		Application.isEditor = true;
		// Activated again after switching to the editor, so the platform starts up with isEditor
		// true.
		GooglePlayGames.PlayGamesPlatform.Activate();
		PlayerPrefs.SetInt("PracticeMakesPerfect", 2);
		OnHighScoreClick highScores = Program.Button<OnHighScoreClick>("high scores", 100);

		Program.Tap(highScores.guiTexture);

		Assert.False(Social.localUser.authenticated);
		Assert.Equal(0, PlayerPrefs.GetInt("Auto Sign-in"));
		// With no sign-in, the queued 2 is kept for later.
		Assert.Equal(2, PlayerPrefs.GetInt("PracticeMakesPerfect"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void SignedInTheHighScoresButtonOpensTheLeaderboardsAtOnce()
	{
		// Signing in beforehand lets the tap go straight to the leaderboards.
		Social.localUser.Authenticate(success => { });
		PlayerPrefs.SetInt("Dedicated", 4);
		OnHighScoreClick highScores = Program.Button<OnHighScoreClick>("high scores", 100);

		string printed = Printed(() => Program.Tap(highScores.guiTexture));

		Assert.StartsWith("Leaderboards screen", printed);
		// Opening the leaderboards leaves this queued value at 4.
		Assert.Equal(4, PlayerPrefs.GetInt("Dedicated"));
	}

	[Fact]
	public void RateOpensTheStorePage()
	{
		OnRateClick rate = Program.Button<OnRateClick>("rate", 100);
		// Paused before the tap, so the assert below shows that the button restores the time scale
		// to 1.
		Time.timeScale = 0;

		Program.Tap(rate.guiTexture);

		Assert.StartsWith("https://play.google.com/store/apps/details?id=", Application.openedURL);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void ButtonsAndArrowsAreSizedInMillimetresFromTheScreensDpi()
	{
		Layout layout = new Layout();

		// One frame lets the scalers read the dpi object and apply their sizes.
		GameObject.Frame(0.017f);

		// Pixels per millimetre at 320 dpi, about 12.6.
		float millimetre = 320 / 25.4f;
		Assert.Equal(new Vector3(128, 0, 0), layout.dpi.transform.position);
		Assert.Equal(new Vector3(720, 1280, 320), layout.dpi.transform.localScale);
		Assert.Equal(18, layout.buttons.transform.position.x);
		// The starting inset (1, 2, 3, 4) multiplied by the 18 at buttons.x.
		Assert.Equal(new Rect(18, 36, 54, 72), layout.gui.guiTexture.pixelInset);
		// The back button's 3x4 inset is scaled by 18 to 54x72, placed at x 36, and dropped below
		// the origin by its own height plus 36.
		Assert.Equal(new Rect(36, -36 - 18 * 4, 18 * 3, 18 * 4), layout.back.guiTexture.pixelInset);
		Assert.Equal(new Rect(millimetre * -13, millimetre * 14, 128, 128), layout.up.guiTexture.pixelInset);
		Assert.Equal(new Rect(millimetre * -13, millimetre * 2, 128, 128), layout.down.guiTexture.pixelInset);
		Assert.Equal(new Rect(millimetre * 2, millimetre * 3, 128, 128), layout.left.guiTexture.pixelInset);
		Assert.Equal(new Rect(millimetre * 14, millimetre * 3, 128, 128), layout.right.guiTexture.pixelInset);
		Assert.Equal(new Rect(0, 0, 136, 136), layout.cursor.guiTexture.pixelInset);
		// Centred by shifting half of its 136 px size, given as a fraction of the 720x1280 screen.
		Assert.Equal(new Vector3(-68 / 720f, -68 / 1280f, 0.5f), layout.cursor.transform.position);
		Assert.Equal(new Rect(0, 0, 204, 204), layout.panel.guiTexture.pixelInset);
	}

	[Fact]
	public void WhereTheScreenReportsTooLowADpiTheDisplaysOwnIsUsed()
	{
		Screen.dpi = 160;
		// The 160 reported by Screen.dpi is treated as too low, so the display's 267 xdpi ends up
		// in the dpi object's scale.
		AndroidJavaObject.xdpi = 267;
		Layout layout = new Layout();

		GameObject.Frame(0.017f);

		Assert.Equal(new Vector3(112, 0, 0), layout.dpi.transform.position);
		Assert.Equal(new Vector3(720, 1280, 267), layout.dpi.transform.localScale);
	}

	[Fact]
	public void WithoutADpiTheLayoutFallsBackToScreenFractions()
	{
		Screen.dpi = 0;
		Layout layout = new Layout();

		GameObject.Frame(0.017f);

		// With no dpi the ScreenDPI object is turned off, and the controls get fixed sizes and
		// fractions of the 720x1280 screen instead.
		Assert.False(layout.dpi.gameObject.activeSelf);
		Assert.Equal(new Vector3(264, 0, 0), layout.dpi.transform.position);
		Assert.Equal(new Rect(-(720 / 26.6f + 90), 1280 / 27f * 2 + 90, 264, 264), layout.up.guiTexture.pixelInset);
		Assert.Equal(new Rect(-(720 / 26.6f + 90), 40, 264, 264), layout.down.guiTexture.pixelInset);
		Assert.Equal(new Rect(18, 80, 264, 264), layout.left.guiTexture.pixelInset);
		Assert.Equal(new Rect(126, 80, 264, 264), layout.right.guiTexture.pixelInset);
		Assert.Equal(new Rect(0, 0, 170, 170), layout.cursor.guiTexture.pixelInset);
		Assert.Equal(new Rect(0, 0, 204, 204), layout.panel.guiTexture.pixelInset);
	}

	/// <summary>
	/// The layout scripts as the scene orders them: ScreenDPI first, the rest reading it.
	/// </summary>
	private class Layout
	{
		public readonly ScreenDPI dpi = Program.Script<ScreenDPI>("screen dpi", true);
		public readonly ScaleButtons buttons = Program.Script<ScaleButtons>("scale buttons", true);
		public readonly ScaleGUI gui = Program.Script<ScaleGUI>("scaled button", true);
		public readonly ScaleGUIBackButton back = Program.Script<ScaleGUIBackButton>("back button", true);
		public readonly ScaleSetArrU up = Program.Script<ScaleSetArrU>("up arrow", true);
		public readonly ScaleSetArrD down = Program.Script<ScaleSetArrD>("down arrow", true);
		public readonly ScaleSetArrL left = Program.Script<ScaleSetArrL>("left arrow", true);
		public readonly ScaleSetArrR right = Program.Script<ScaleSetArrR>("right arrow", true);
		public readonly ScaleCursor cursor = Program.Script<ScaleCursor>("cursor", true);
		public readonly ScaleJoyPanel panel = Program.Script<ScaleJoyPanel>("joystick panel", true);

		public Layout()
		{
			// Points every scaler at the ScreenDPI object, and the two GUI scalers at the
			// ScaleButtons object, whose x becomes the 18 checked in the first layout test.
			buttons.screenDPI = up.DPI = down.DPI = left.DPI = right.DPI = cursor.DPI = panel.DPI = dpi.gameObject;
			gui.scale = back.scale = buttons.gameObject;
			// Known starting insets, so the scaled results can be checked exactly.
			gui.guiTexture.pixelInset = new Rect(1, 2, 3, 4);
			back.guiTexture.pixelInset = new Rect(0, 0, 3, 4);
		}
	}

	[Fact]
	public void TheReadoutsShowTheDisplayAnInsetAndTheFrameRate()
	{
		TestScript display = Program.Script<TestScript>("display", true);
		Test inset = Program.Script<Test>("inset", true);
		inset.aaa.guiTexture.pixelInset = new Rect(12.5f, 30, 1, 1);
		ShowFPS fps = Program.Script<ShowFPS>("fps", true);

		// Twenty frames of 0.0625 s each, so the readout is expected to show 1 / 0.0625 = 16 FPS.
		for (int frame = 0; frame < 20; frame++)
			GameObject.Frame(0.0625f);

		// Density is the 320 dpi over Android's baseline of 160.
		Assert.Equal("Density: 2\nDensityDPI: 320\nHeightPixels: 1280\nWidthPixels: 720\nScaledDensity: 2\nXDPI: 320\nYDPI: 320\n", display.guiText.text);
		Assert.Equal("12.5\n30", inset.guiText.text);
		Assert.Equal("16 FPS", fps.guiText.text);
	}
}
