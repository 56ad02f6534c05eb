/*
 * Checks the menu scripts by wiring their GameObject references by hand and then driving them with
 * taps, touches, the Escape key and elapsed time. Saved PlayerPrefs values fill the menu on load:
 * unlocked stages choose which difficulties and which background show, best scores are drawn as
 * four right-aligned digit textures, and the steering choice picks its icon. Other tests follow
 * one screen to the next, with several show or hide scripts expected to switch themselves off once
 * done. The Back key, the back button and a tap outside a pop-up are all expected to reach the
 * same back handling.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Session
{
	[Fact]
	public void TheMenuIsFilledFromSavedData()
	{
		// Three unlocked stages should enable the first three difficulties and the third
		// background. The score 42 is drawn in the four slots as two empty digits, then 4 and 2.
		PlayerPrefs.SetInt("Unlocked Stages", 3);
		PlayerPrefs.SetInt("Easy Score", 42);
		PlayerPrefs.SetInt("Steering", 2);
		LoadGame load = Program.Script<LoadGame>("load game", false);
		RefreshScore refresh = Program.Script<RefreshScore>("refresh score", false);
		// RefreshScore is given the inactive load-game object, and activating RefreshScore is
		// expected to run LoadGame through a frame that ends with LoadGame switched off again.
		refresh.loadGame = load.gameObject;

		refresh.gameObject.SetActive(true);
		GameObject.Frame(0.017f);

		Assert.True(load.diff1.activeSelf && load.diff2.activeSelf && load.diff3.activeSelf);
		Assert.False(load.diff4.activeSelf || load.diff5.activeSelf);
		Assert.Same(load.back3, load.back.guiTexture.texture);
		Assert.Equal(new[] { "NoEmpty", "NoEmpty", "No4", "No2" }, new[] { load.EasyScoreNo4.texture.name, load.EasyScoreNo3.texture.name, load.EasyScoreNo2.texture.name, load.EasyScoreNo1.texture.name });
		Assert.True(load.firstPlay.activeSelf);
		Assert.Same(load.buttons_passed, load.buttons.guiTexture.texture);
		Assert.Same(load.tilt_tex, load.tilt.guiTexture.texture);
		Assert.True(load.steer2.activeSelf);
		Assert.False(load.gameObject.activeSelf);
		Assert.Equal(SleepTimeout.SystemSetting, Screen.sleepTimeout);
	}

	[Theory]
	[InlineData(7, "NoEmpty NoEmpty NoEmpty No7")]
	[InlineData(42, "NoEmpty NoEmpty No4 No2")]
	[InlineData(305, "NoEmpty No3 No0 No5")]
	[InlineData(1234, "No1 No2 No3 No4")]
	public void BestScoresAreRightAlignedInFourDigits(int best, string digits)
	{
		// Digits fill from the right, with empty slots on the left: 305 becomes empty, 3, 0, 5,
		// and 1234 uses all four slots.
		PlayerPrefs.SetInt("Insane Score", best);
		LoadGame load = Program.Script<LoadGame>("load game", true);

		GameObject.Frame(0.017f);

		// Slots are read from No4 down to No1, so the leftmost slot comes first in the expected
		// string.
		Assert.Equal(digits, load.InsaneScoreNo4.texture.name + " " + load.InsaneScoreNo3.texture.name + " " + load.InsaneScoreNo2.texture.name + " " + load.InsaneScoreNo1.texture.name);
	}

	[Fact]
	public void BackClosesTheTopmostMenuOncePerPress()
	{
		BasicScripts basic = Program.Script<BasicScripts>("basic scripts", true);
		basic.playMenu.SetActive(true);
		basic.easyMenu.SetActive(true);
		// Escape stays held over the following frames, so the back handling must act on the press
		// and not on each frame the key is down.
		Input.keys.Add(KeyCode.Escape);
		GameObject.Frame(0.017f);
		Assert.True(basic.hidePlEasyMenBack.activeSelf);
		// Only the topmost menu, the easy panel over the play menu, is closed by this press.
		Assert.False(basic.hidePlayMenu_back.activeSelf);

		basic.easyMenu.SetActive(false);
		Program.Run(0.1f);
		// With the easy panel gone and Escape still held, the play menu stays open because the
		// same press is not counted again.
		Assert.False(basic.hidePlayMenu_back.activeSelf);
		Input.keys.Remove(KeyCode.Escape);
		GameObject.Frame(0.017f);
		// After the key is released and a frame passes, a new press closes the play menu and
		// brings the main menu back without quitting.
		PressEscape();
		Assert.True(basic.hidePlayMenu_back.activeSelf && basic.showMainMenu_back.activeSelf);
		Assert.False(Application.quitRequested);

		basic.playMenu.SetActive(false);
		basic.mainMenu.SetActive(true);
		PlayerPrefs.SetInt("Steering", 2);
		// From the main menu, Back asks the application to quit, and the steering choice of 2 is
		// expected among the saved values.
		PressEscape();
		Assert.True(Application.quitRequested);
		Assert.Equal(2, Saved("Steering"));

		basic.mainMenu.SetActive(false);
		basic.play.SetActive(true);
		PressEscape();
		Assert.True(basic.pauseTheGame.activeSelf);
	}

	[Fact]
	public void TheBackButtonAndATapOutsideAPopUpActAsBack()
	{
		BasicScripts basic = Program.Script<BasicScripts>("basic scripts", true);
		basic.trainingMenu.SetActive(true);
		// Buttons created at 100 and 300 are hit by touches at 150 and 350 in these tests, while a
		// touch at (10, 10) hits neither. Both buttons share the basic scripts' back-pressed
		// object.
		ClosePopUpWindow popUp = Program.Button<ClosePopUpWindow>("pop-up", 100);
		popUp.backPressed = basic.backPressed;
		OnBackClick back = Program.Button<OnBackClick>("back button", 300);
		back.backPressed = basic.backPressed;

		// A tap on the pop-up itself must not count as Back.
		Program.Tap(popUp.guiTexture);
		GameObject.Frame(0.017f);
		Assert.False(basic.hideTrainingMenuBack.activeSelf);
		// With the training menu open, a touch that ends away from every button acts as Back, and
		// the back-pressed object is switched off afterwards.
		Program.Touch(10, 10, TouchPhase.Ended);
		GameObject.Frame(0.017f);
		Assert.True(basic.hideTrainingMenuBack.activeSelf);
		Assert.False(basic.backPressed.activeSelf);

		basic.trainingMenu.SetActive(false);
		basic.crashedScreen.SetActive(true);
		basic.setEasy.SetActive(true);
		popUp.gameObject.SetActive(false);
		// On the crash screen, Back is expected to hide it, start the menu music and switch
		// setEasy off.
		Program.Tap(back.guiTexture);
		GameObject.Frame(0.017f);
		Assert.True(basic.hideCrashedScreen_Back.activeSelf && basic.menuMusic.activeSelf);
		Assert.False(basic.setEasy.activeSelf);
	}

	[Fact]
	public void MenuSlidesTheMainMenuOutAndBackReturnsIt()
	{
		BasicScripts basic = Program.Script<BasicScripts>("basic scripts", true);
		// Each show or hide script is created inactive and tied to the objects it drives; the
		// buttons switch these scripts on to start a transition.
		HideMainMenu hideMainMenu = Program.Script<HideMainMenu>("hide main menu", false);
		hideMainMenu.menu = basic.mainMenu;
		ShowBackButton showBackButton = Program.Script<ShowBackButton>("show back button", false);
		hideMainMenu.showBackButton = showBackButton.gameObject;
		ShowMenuMenu showMenuMenu = Program.Script<ShowMenuMenu>("show menu menu", false);
		showMenuMenu.menu = basic.menuMenu;
		OnMenuClick menuButton = Program.Button<OnMenuClick>("menu button", 100);
		menuButton.hideMenu = hideMainMenu.gameObject;
		menuButton.showMenuMenu = showMenuMenu.gameObject;
		HideMenuMenu_Back hideMenuMenu = Program.Script<HideMenuMenu_Back>("hide menu menu", false);
		hideMenuMenu.menu = basic.menuMenu;
		basic.hideMenuMenu_back = hideMenuMenu.gameObject;
		ShowMainMenu_Back showMainMenu = Program.Script<ShowMainMenu_Back>("show main menu", false);
		showMainMenu.menu = basic.mainMenu;
		showMainMenu.butt1 = menuButton.butt1;
		basic.showMainMenu_back = showMainMenu.gameObject;
		ShowExitButton showExitButton = Program.Script<ShowExitButton>("show exit button", false);
		showMainMenu.showExitButton = showExitButton.gameObject;
		basic.mainMenu.SetActive(true);
		menuButton.butt1.gameObject.SetActive(true);

		// Tapping menu hides the main menu and its button and shows the menu menu. Within 0.2
		// seconds its background reaches alpha 0.5 and the back-button texture is set.
		Program.Tap(menuButton.guiTexture);
		Program.Run(0.2f);
		Assert.False(basic.mainMenu.activeSelf || menuButton.butt1.gameObject.activeSelf);
		Assert.True(basic.menuMenu.activeSelf);
		Assert.Equal(0.5f, showMenuMenu.back.color.a);
		Assert.Same(showBackButton.tex, showBackButton.butt.guiTexture.texture);

		// Escape now leaves the menu menu for the main menu instead of quitting, and the
		// exit-button texture returns.
		PressEscape();
		Program.Run(0.2f);
		Assert.True(basic.mainMenu.activeSelf && menuButton.butt1.gameObject.activeSelf);
		Assert.False(basic.menuMenu.activeSelf || Application.quitRequested);
		Assert.Same(showExitButton.tex, showExitButton.butt.guiTexture.texture);
	}

	[Fact]
	public void AButtonDimsOnlyWhileHeldAndActsOnlyWhenTheTouchEndsOnIt()
	{
		OnMenuClick menuButton = Program.Button<OnMenuClick>("menu button", 100);
		DimOnClick dim = Program.Button<DimOnClick>("dimming button", 300);

		// A touch beginning over the menu button dims its red channel from 0.5 to 0.375 without
		// acting.
		Program.Touch(150, 150, TouchPhase.Began);
		Assert.Equal(0.375f, menuButton.guiTexture.color.r);
		Assert.False(menuButton.hideMenu.activeSelf);
		// With no touch in the next frame, the colour returns to 0.5.
		GameObject.Frame(0.017f);
		Assert.Equal(0.5f, menuButton.guiTexture.color.r);
		// Ending the touch away from the button does nothing, so an action needs the touch to end
		// on the button.
		Program.Touch(10, 10, TouchPhase.Ended);
		Assert.False(menuButton.hideMenu.activeSelf);

		// The dimming button also dims for a stationary touch. When the touch ends on it, red goes
		// back to 0.5 and alpha is set to 0.3125.
		Program.Touch(350, 150, TouchPhase.Stationary);
		Assert.Equal(0.375f, dim.guiTexture.color.r);
		Program.Touch(350, 150, TouchPhase.Ended);
		Assert.Equal(0.5f, dim.guiTexture.color.r);
		Assert.Equal(0.3125f, dim.guiTexture.color.a);
	}

	[Fact]
	public void ShowSmoothFadesItsObjectInAndStops()
	{
		ShowSmooth show = Program.Script<ShowSmooth>("show smooth", true);

		// After 0.2 seconds the faded-in object holds alpha 0.375 and the script has switched
		// itself off.
		Program.Run(0.2f);

		Assert.Equal(0.375f, show.obj.guiTexture.color.a);
		Assert.False(show.gameObject.activeSelf);
	}

	[Fact]
	public void PlayShowsTheUnlockedOrTheLockedButtonOfEachDifficulty()
	{
		HideMainMenu hideMainMenu = Program.Script<HideMainMenu>("hide main menu", false);
		ShowPlayMenu showPlayMenu = Program.Script<ShowPlayMenu>("show play menu", false);
		// With only easy unlocked, the play menu should show the unlocked easy button and the
		// sixth button, plus the locked buttons for difficulties two to five.
		showPlayMenu.unlEasy.SetActive(true);
		OnPlayClick playButton = Program.Button<OnPlayClick>("play button", 100);
		playButton.hideMainMenu = hideMainMenu.gameObject;
		playButton.showPlayMenu = showPlayMenu.gameObject;
		hideMainMenu.menu.SetActive(true);

		Program.Tap(playButton.guiTexture);
		Program.Run(0.2f);

		Assert.False(hideMainMenu.menu.activeSelf);
		Assert.True(showPlayMenu.menu.activeSelf);
		Assert.Equal(new[] { true, false, false, false, false, true }, new[] { showPlayMenu.butt1, showPlayMenu.butt2, showPlayMenu.butt3, showPlayMenu.butt4, showPlayMenu.butt5, showPlayMenu.butt6 }.Select(button => button.gameObject.activeSelf));
		Assert.Equal(new[] { false, true, true, true, true }, new[] { showPlayMenu.butt1L, showPlayMenu.butt2L, showPlayMenu.butt3L, showPlayMenu.butt4L, showPlayMenu.butt5L }.Select(button => button.gameObject.activeSelf));
	}

	[Fact]
	public void ADifficultyOpensItsPanelAndClosingGivesThePlayButtonsBack()
	{
		BasicScripts basic = Program.Script<BasicScripts>("basic scripts", true);
		HidePlayMenuButtons hideButtons = Program.Script<HidePlayMenuButtons>("hide play menu buttons", false);
		ShowPlayMenuButtons showButtons = Program.Script<ShowPlayMenuButtons>("show play menu buttons", false);
		showButtons.butt1 = hideButtons.butt1;
		showButtons.butt2L = hideButtons.butt2L;
		showButtons.unlEasy.SetActive(true);
		ShowPlayEasyMenu showEasy = Program.Script<ShowPlayEasyMenu>("show play easy menu", false);
		showEasy.menu = basic.easyMenu;
		OnDifficultyClick easyButton = Program.Button<OnDifficultyClick>("easy button", 100);
		easyButton.showPlayDifficultyMenu = showEasy.gameObject;
		easyButton.hidePlayMenuButtons = hideButtons.gameObject;
		HidePlayEasyMenu_Back hideEasy = Program.Script<HidePlayEasyMenu_Back>("hide play easy menu", false);
		hideEasy.menu = basic.easyMenu;
		hideEasy.butt1 = showEasy.butt1;
		hideEasy.showPlayMenuButtons = showButtons.gameObject;
		basic.hidePlEasyMenBack = hideEasy.gameObject;
		// The first play-menu button starts visible so the test can see the difficulty click hide
		// it.
		hideButtons.butt1.SetActive(true);

		Program.Tap(easyButton.guiTexture);
		Program.Run(0.2f);
		Assert.False(hideButtons.butt1.activeSelf);
		Assert.True(basic.easyMenu.activeSelf && showEasy.butt1.gameObject.activeSelf);
		// Within the 0.2 seconds, the score on the easy panel fades in to alpha 0.5.
		Assert.Equal(0.5f, showEasy.score1.color.a);

		// Escape goes through hidePlEasyMenBack, which closes the panel and shows the play buttons
		// again. The second button comes back in its locked form because only easy is unlocked.
		PressEscape();
		Program.Run(0.2f);
		Assert.False(basic.easyMenu.activeSelf || showEasy.butt1.gameObject.activeSelf);
		Assert.True(hideButtons.butt1.activeSelf && hideButtons.butt2L.activeSelf);
		Assert.False(showButtons.butt2.activeSelf);
	}

	[Fact]
	public void ALockedDifficultyOpensTheLockedPanelUntilItIsClosed()
	{
		ShowPlayDifficultyLockedMenu showLocked = Program.Script<ShowPlayDifficultyLockedMenu>("show locked menu", false);
		OnDifficultyClick insaneButton = Program.Button<OnDifficultyClick>("insane locked button", 100);
		insaneButton.showPlayDifficultyMenu = showLocked.gameObject;
		HidePlayDifficultyLockedMenu hideLocked = Program.Script<HidePlayDifficultyLockedMenu>("hide locked menu", false);
		hideLocked.menu = showLocked.menu;

		// Tapping a locked difficulty opens the locked panel with its background at alpha 0.5.
		Program.Tap(insaneButton.guiTexture);
		Program.Run(0.2f);
		Assert.True(showLocked.menu.activeSelf);
		Assert.Equal(0.5f, showLocked.back.color.a);

		// Closing the locked panel should also bring back the play-menu buttons.
		hideLocked.gameObject.SetActive(true);
		Program.Run(0.2f);
		Assert.False(showLocked.menu.activeSelf);
		Assert.True(hideLocked.showPlayMenuButtons.activeSelf);
	}

	[Fact]
	public void OkClosesTheFirstLaunchPanelAndRecordsIt()
	{
		ShowFirstLaunch showFirstLaunch = Program.Script<ShowFirstLaunch>("show first launch", true);
		OnOkClick ok = Program.Button<OnOkClick>("ok button", 100);
		ok.gameObject.SetActive(false);
		showFirstLaunch.buttonOk = ok.gameObject;
		HideFirstLaunch hideFirstLaunch = Program.Script<HideFirstLaunch>("hide first launch", false);
		hideFirstLaunch.menu = showFirstLaunch.menu;
		hideFirstLaunch.buttonOk = ok.gameObject;
		ok.hideFirstLaunch = hideFirstLaunch.gameObject;
		ok.showPlayMenuButtons = hideFirstLaunch.showPlayMenuButtons;

		// The first-launch panel and its OK button are expected within 0.2 seconds.
		Program.Run(0.2f);
		Assert.True(showFirstLaunch.menu.activeSelf && ok.gameObject.activeSelf);
		// OK hides the panel and the button, restores the play buttons and saves First Launch as
		// 1.
		Program.Tap(ok.guiTexture);
		Program.Run(0.2f);

		Assert.False(showFirstLaunch.menu.activeSelf || ok.gameObject.activeSelf);
		Assert.True(ok.showPlayMenuButtons.activeSelf);
		Assert.Equal(1, Saved("First Launch"));
	}

	[Fact]
	public void ChoosingASteeringSwitchesItOnAloneAndRecordsIt()
	{
		ShowTrainingMenu showTraining = Program.Script<ShowTrainingMenu>("show training menu", false);
		OnTrainingClick trainingButton = Program.Button<OnTrainingClick>("training button", 100);
		trainingButton.showTrainingMenu = showTraining.gameObject;
		ShowSteeringMenu showTilt = Program.Script<ShowSteeringMenu>("show tilt menu", false);
		OnSteeringClick tiltIcon = Program.Button<OnSteeringClick>("tilt icon", 300);
		tiltIcon.showSteeringMenu = showTilt.gameObject;
		showTraining.butt3 = tiltIcon.guiTexture;
		SetSteering chooseTilt = Program.Button<SetSteering>("choose tilt", 500);
		chooseTilt.gameObject.SetActive(false);
		showTilt.butt1 = chooseTilt.gameObject;
		// Number 3 is the tilt steering, and steeringToSet and buttonToSet point to the third
		// steering object and icon. steering1 starts active so the test can see it switched off.
		chooseTilt.no = 3;
		chooseTilt.hideTrainingButtons = tiltIcon.hideTrainingButtons;
		chooseTilt.steeringToSet = chooseTilt.steering3;
		chooseTilt.buttonToSet = chooseTilt.butt3;
		chooseTilt.steering1.SetActive(true);
		HideSteeringMenu hideTilt = Program.Script<HideSteeringMenu>("hide tilt menu", false);
		hideTilt.menu = showTilt.menu;
		chooseTilt.hidePopUp = hideTilt.gameObject;

		// Training, then the tilt icon, then the tilt choice are each tapped and given 0.2 seconds
		// to run.
		Program.Tap(trainingButton.guiTexture);
		Program.Run(0.2f);
		Assert.True(showTraining.menu.activeSelf && trainingButton.hidePlayMenu.activeSelf);
		Program.Tap(tiltIcon.guiTexture);
		Program.Run(0.2f);
		Program.Tap(chooseTilt.guiTexture);
		Program.Run(0.2f);

		// Only the chosen steering stays on. The third icon takes the chosen texture, while the
		// first falls back to tex1.
		Assert.Equal(new[] { false, false, true, false }, new[] { chooseTilt.steering1, chooseTilt.steering2, chooseTilt.steering3, chooseTilt.steering4 }.Select(steering => steering.activeSelf));
		Assert.Same(chooseTilt.textureToSet, chooseTilt.butt3.texture);
		Assert.Same(chooseTilt.tex1, chooseTilt.butt1.texture);
		Assert.False(showTilt.menu.activeSelf || tiltIcon.hideTrainingButtons.activeSelf);
		// Choosing a steering here also shows easy as unlocked and leaves Unlocked Stages at 1.
		Assert.True(chooseTilt.easyUnlocked.activeSelf);
		Assert.Equal(3, Saved("Steering"));
		Assert.Equal(1, PlayerPrefs.GetInt("Unlocked Stages"));
		// SteeringStr holds one character per steering, and number no marks the character at index
		// no minus 1, so choosing 3 gives 0010.
		Assert.Equal("0010", PlayerPrefs.GetString("SteeringStr"));

		SetSteering chooseJoystick = Program.Button<SetSteering>("choose joystick", 500);
		chooseJoystick.no = 1;
		chooseTilt.gameObject.SetActive(false);
		PlayerPrefs.SetInt("Unlocked Stages", 4);
		Program.Tap(chooseJoystick.guiTexture);
		// Choosing joystick (number 1) marks the first character and keeps the earlier mark,
		// giving 1010. An Unlocked Stages value of 4 is not lowered back to 1.
		Assert.Equal("1010", PlayerPrefs.GetString("SteeringStr"));
		Assert.Equal(4, PlayerPrefs.GetInt("Unlocked Stages"));
	}
}
