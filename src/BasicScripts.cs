/*
 * Runs the menus and back navigation. On start it shows a random menu background, activates the
 * Play Games platform and, when "Auto Sign-in" is 1, pauses time while it authenticates and then
 * replays achievement progress that other scripts stored in PlayerPrefs after a failed online
 * report. Each frame it turns the escape key or the backPressed object into one back action,
 * chosen by which screen object is active, and answers it by activating the matching transition
 * objects. Screen state is read from the activeSelf flags of the assigned objects rather than kept
 * in fields.
 */
using System;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class BasicScripts : MonoBehaviour {
 
	public GameObject play;
 
	public GameObject menuMusic;
 
	public GameObject mainMenu;
 
	public GameObject menuMenu;
 
	public GameObject playMenu;
 
	/// <summary>
	/// Update treats this object being active as a back request and deactivates it when handling
	/// it.
	/// </summary>
	public GameObject backPressed;
 
	public GameObject showBackButton;
 
	public GameObject showMainMenu_back;
 
	public GameObject hideMainMenu;
 
	public GameObject showMenuMenu;
 
	public GameObject hideMenuMenu_back;
 
	public GameObject showPlayMenu_back;
 
	public GameObject hidePlayMenu_back;
 
	public GameObject hideTrainingButtons;
 
	public GameObject easyMenu;
 
	public GameObject easyMenuLocked;
 
	public GameObject mediumMenu;
 
	public GameObject mediumMenuLocked;
 
	public GameObject hardMenu;
 
	public GameObject hardMenuLocked;
 
	public GameObject expertMenu;
 
	public GameObject expertMenuLocked;
 
	public GameObject insaneMenu;
 
	public GameObject insaneMenuLocked;
 
	/// <summary>
	/// One object per difficulty screen, locked or unlocked; Update activates the one matching the
	/// visible screen when back is pressed.
	/// </summary>
	public GameObject hidePlEasyMenBack;
 
	public GameObject hidePlEasyMenBackLocked;
 
	public GameObject hidePlMediumMenBack;
 
	public GameObject hidePlMediumMenBackLocked;
 
	public GameObject hidePlHardMenBack;
 
	public GameObject hidePlHardMenBackLocked;
 
	public GameObject hidePlExpertMenBack;
 
	public GameObject hidePlExpertMenBackLocked;
 
	public GameObject hidePlInsaneMenBack;
 
	public GameObject hidePlInsaneMenBackLocked;
 
	public GameObject trainingMenu;
 
	public GameObject hideTrainingMenuBack;
 
	public GameObject joystickMenu;
 
	public GameObject buttonsMenu;
 
	public GameObject tiltMenu;
 
	public GameObject keyboardMenu;
 
	public GameObject hideJBack;
 
	public GameObject hideBBack;
 
	public GameObject hideTBack;
 
	public GameObject hideKBack;
 
	public GameObject crashedScreen;
 
	public GameObject hideCrashedScreen_Back;
 
	/// <summary>
	/// All five are deactivated together when backing out of the crashed screen.
	/// </summary>
	public GameObject setEasy;
 
	public GameObject setMedium;
 
	public GameObject setHard;
 
	public GameObject setExpert;
 
	public GameObject setInsane;
 
	public GameObject pauseMenu;
 
	public GameObject steering;
 
	public GameObject sights;
 
	public GameObject hidePauseMenu;
 
	public GameObject pauseTheGame;
 
	public GameObject firstPlayDialog;
 
	/// <summary>
	/// Receives one of back1 to back17, chosen by SetRandomMainMenuBackground.
	/// </summary>
	public GUITexture mainBackground;
 
	public Texture back1;
 
	public Texture back2;
 
	public Texture back3;
 
	public Texture back4;
 
	public Texture back5;
 
	public Texture back6;
 
	public Texture back7;
 
	public Texture back8;
 
	public Texture back9;
 
	public Texture back10;
 
	public Texture back11;
 
	public Texture back12;
 
	public Texture back13;
 
	public Texture back14;
 
	public Texture back15;
 
	public Texture back16;
 
	public Texture back17;
 
	/// <summary>
	/// Stays set while escape is held, so a held key gives only one back action; Update clears it
	/// on release.
	/// </summary>
	private bool escPressed;
	/// <summary>
	/// Accumulates Time.deltaTime, which is scaled, so time spent with timeScale at 0 does not
	/// count toward the 1200 second report.
	/// </summary>
	private float time;
 
	void Start () {
		escPressed = false;
		time = 0;
		SetRandomMainMenuBackground ();
		GooglePlayGames.PlayGamesPlatform.Activate ();
		// timeScale 0 holds gameplay still until the authentication callback sets it back to 1.
		if (PlayerPrefs.GetInt("Auto Sign-in")==1) {
			Time.timeScale=0;
			SetRandomMainMenuBackground ();
			Social.localUser.Authenticate((bool success2) => {
				if (!success2) {
					// A failed sign-in clears the flag, so later starts skip automatic sign-in.
					PlayerPrefs.SetInt ("Auto Sign-in", 0);
					PlayerPrefs.Save ();
				} else {
					// Spins until the local user reports authenticated before any report is sent.
					while (!Social.localUser.authenticated)
						continue;
					// Appreciated is set only by Update after its report fails; the key is deleted
					// once this retry succeeds.
					if(PlayerPrefs.GetInt("Appreciated")==1)
					{
						Social.ReportProgress ("ACHIEVEMENT_ID_APPRECIATED",100,(bool success) => {
							if(success)
							{
								PlayerPrefs.DeleteKey("Appreciated");
							}
						});
					}
					// Holds crashes IfDead could not send, sent as one increment: 4 stored crashes
					// add 4 steps at once, and the key is cleared on success.
					if(PlayerPrefs.GetInt("PracticeMakesPerfect")>0)
					{
						((GooglePlayGames.PlayGamesPlatform)Social.Active).IncrementAchievement ("ACHIEVEMENT_ID_PRACTICE_MAKES_PERFECT",PlayerPrefs.GetInt("PracticeMakesPerfect"),(bool success) => {
							if(success)
							{
								PlayerPrefs.DeleteKey("PracticeMakesPerfect");
							}
						});
					}
					// Holds obstacle passes CountPoints could not send; the count goes to all
					// three tiers, but only the third tier's success clears the key.
					if(PlayerPrefs.GetInt("Dedicated")>0)
					{
						((GooglePlayGames.PlayGamesPlatform)Social.Active).IncrementAchievement ("ACHIEVEMENT_ID_DEDICATED_1",PlayerPrefs.GetInt("Dedicated"),(bool success) => {
						});
						((GooglePlayGames.PlayGamesPlatform)Social.Active).IncrementAchievement ("ACHIEVEMENT_ID_DEDICATED_2",PlayerPrefs.GetInt("Dedicated"),(bool success) => {
						});
						((GooglePlayGames.PlayGamesPlatform)Social.Active).IncrementAchievement ("ACHIEVEMENT_ID_DEDICATED_3",PlayerPrefs.GetInt("Dedicated"),(bool success) => {
							if(success)
							{
								PlayerPrefs.DeleteKey("Dedicated");
							}
						});
					}
					if(PlayerPrefs.GetString("SteeringStr")=="1111")
					{
						Social.ReportProgress ("ACHIEVEMENT_ID_ALL_STEERING",100,(bool success) => {
						});
					}
					// Achievements earned while signed out are reported again from stored values,
					// so they are still granted after sign-in.
					if(PlayerPrefs.GetInt("Insane Score")>=20)
					{
						Social.ReportProgress ("ACHIEVEMENT_ID_INSANE_20",100,(bool success) => {
						});
					}
					// A stored count n reports stages 1 to n, up to five: 3 reports stages 1, 2
					// and 3, while a missing key gives 0 and reports none.
					int i=PlayerPrefs.GetInt("Unlocked Stages");
					if(i>0)
					{
						Social.ReportProgress ("ACHIEVEMENT_ID_STAGE_1",100,(bool success) => {
						});
					}
					if(i>1)
					{
						Social.ReportProgress ("ACHIEVEMENT_ID_STAGE_2",100,(bool success) => {
						});
					}
					if(i>2)
					{
						Social.ReportProgress ("ACHIEVEMENT_ID_STAGE_3",100,(bool success) => {
						});
					}
					if(i>3)
					{
						Social.ReportProgress ("ACHIEVEMENT_ID_STAGE_4",100,(bool success) => {
						});
					}
					if(i>4)
					{
						Social.ReportProgress ("ACHIEVEMENT_ID_STAGE_5",100,(bool success) => {
						});
					}
				}
				// Runs after success and failure alike, so the pause set before authentication
				// ends whenever the callback fires.
				Time.timeScale=1;
			});
		}
	}
 
	void Update () {
		// Escape held with the latch set means this press was already handled, so nothing happens
		// until the key is released.
		if (Input.GetKey ("escape")&&escPressed==true) {} else {
			if (Input.GetKey ("escape")||backPressed.activeSelf==true) {
				// An active back object is consumed; otherwise this is a fresh escape press and
				// the latch is set.
				if (backPressed.activeSelf==true) {
					backPressed.SetActive (false);
				} else if (escPressed==false) {
					escPressed=true;
				}
				// Back on the main menu saves preferences and quits the application.
				if (mainMenu.activeSelf == true) {
					PlayerPrefs.Save ();
					Application.Quit ();
				}
				if (menuMenu.activeSelf == true) {
					hideMenuMenu_back.SetActive(true);
					showMainMenu_back.SetActive(true);
				}
				// Only the first active difficulty screen, locked or not, is handled; the general
				// play menu is handled only when none of them is active.
				if (easyMenu.activeSelf == true) {
					hidePlEasyMenBack.SetActive (true);
				} else if (easyMenuLocked.activeSelf == true) {
					hidePlEasyMenBackLocked.SetActive (true);
				} else if (mediumMenu.activeSelf == true) {
					hidePlMediumMenBack.SetActive (true);
				} else if (mediumMenuLocked.activeSelf == true) {
					hidePlMediumMenBackLocked.SetActive (true);
				} else if (hardMenu.activeSelf == true) {
					hidePlHardMenBack.SetActive (true);
				} else if (hardMenuLocked.activeSelf == true) {
					hidePlHardMenBackLocked.SetActive (true);
				} else if (expertMenu.activeSelf == true) {
					hidePlExpertMenBack.SetActive (true);
				} else if (expertMenuLocked.activeSelf == true) {
					hidePlExpertMenBackLocked.SetActive (true);
				} else if (insaneMenu.activeSelf == true) {
					hidePlInsaneMenBack.SetActive (true);
				} else if (insaneMenuLocked.activeSelf == true) {
					hidePlInsaneMenBackLocked.SetActive (true);
				} else if (playMenu.activeSelf == true) {
					hidePlayMenu_back.SetActive (true);
					showMainMenu_back.SetActive (true);
				}
				// Control-scheme screens are checked before the training menu itself; leaving one
				// also hides the training buttons.
				if (joystickMenu.activeSelf == true) {
					hideJBack.SetActive(true);
					hideTrainingButtons.SetActive(false);
				} else if (keyboardMenu.activeSelf == true) {
					hideKBack.SetActive(true);
					hideTrainingButtons.SetActive(false);
				} else if (tiltMenu.activeSelf == true) {
					hideTBack.SetActive(true);
					hideTrainingButtons.SetActive(false);
				} else if (buttonsMenu.activeSelf == true) {
					hideBBack.SetActive(true);
					hideTrainingButtons.SetActive(false);
				} else if (trainingMenu.activeSelf == true) {
					hideTrainingMenuBack.SetActive(true);
					showPlayMenu_back.SetActive(true);
				}
				// Leaving the crashed screen clears every difficulty selector and turns the menu
				// music back on.
				if (crashedScreen.activeSelf == true) {
					hideCrashedScreen_Back.SetActive(true);
					setEasy.SetActive(false);
					setMedium.SetActive(false);
					setHard.SetActive(false);
					setExpert.SetActive(false);
					setInsane.SetActive(false);
					menuMusic.SetActive(true);
					showPlayMenu_back.SetActive(true);
				}
				// When paused, back resumes by restoring timeScale and showing the controls;
				// during play with no first-play dialog, back pauses instead.
				if (pauseMenu.activeSelf == true) {
					Time.timeScale = 1;
					steering.SetActive(true);
					sights.SetActive(true);
					hidePauseMenu.SetActive(true);
				} else if (play.activeSelf == true && firstPlayDialog.activeSelf == false) {
					pauseTheGame.SetActive(true);
				}
			}
		}
		// Releasing escape clears the latch, so the next press acts again.
		if (escPressed==true && !Input.GetKey ("escape")) {
			escPressed=false;
		}
		time+=Time.deltaTime;
		// After a report at 1200.02 seconds, time becomes -2399.98, so the next report needs 3600
		// more seconds; a failed report sets Appreciated for Start to replay.
		if(time>1200)
		{
			Social.ReportProgress ("ACHIEVEMENT_ID_APPRECIATED",100,(bool success) => {
				if(!success)
				{
					PlayerPrefs.SetInt("Appreciated",1);
					PlayerPrefs.Save();
				}
			});
			time-=3600;
		}
	}

	/// <summary>
	/// Random.value lies in [0,1], so rand is 1 to 17 for values below 1, and 18 only for exactly
	/// 1.0, which matches no branch and keeps the current texture. The nested range tests pick the
	/// texture: rand 10 is below 17, not below 9, below 13, below 11 and not 9, giving back10.
	/// </summary>
	void SetRandomMainMenuBackground () {
		int rand = (int) (UnityEngine.Random.value*17+1);
		if (rand < 17) {
			if (rand < 9) {
				if (rand < 5) {
					if (rand < 3) {
						if (rand == 1) {
							mainBackground.texture = back1;
						} else {
							mainBackground.texture = back2;
						}
					} else if (rand == 3) {
						mainBackground.texture = back3;
					} else {
						mainBackground.texture = back4;
					}
				} else if (rand < 7) {
					if (rand == 5) {
						mainBackground.texture = back5;
					} else {
						mainBackground.texture = back6;
					}
				} else if (rand == 7) {
					mainBackground.texture = back7;
				} else {
					mainBackground.texture = back8;
				}
			} else if (rand < 13) {
				if (rand < 11) {
					if (rand == 9) {
						mainBackground.texture = back9;
					} else {
						mainBackground.texture = back10;
					}
				} else if (rand == 11) {
					mainBackground.texture = back11;
				}  else {
					mainBackground.texture = back12;
				}
			} else if (rand < 15) {
				if (rand == 13) {
					mainBackground.texture = back13;
				} else {
					mainBackground.texture = back14;
				}
			} else if (rand == 15) {
				mainBackground.texture = back15;
			} else {
				mainBackground.texture = back16;
			}
		} else if (rand == 17) {
			mainBackground.texture = back17;
		}
	}
}
