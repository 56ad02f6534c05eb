/*
 * Makes a GUITexture act as a button that opens the achievements screen when a touch is released
 * over it, signing the user in first if needed. Each frame Update checks whether any touch lies
 * over the texture: a press darkens it, and the normal tint returns on release or when no touch is
 * over it any more. After a sign-in started here succeeds, progress kept in PlayerPrefs is sent to
 * the achievement service, and some keys are deleted once the service accepts them.
 */
using UnityEngine;
using GooglePlayGames;

public class OnAchievementsClick : MonoBehaviour
{
	 /// <summary>
	 /// clicked is true only for a frame in which some touch lies over the texture; blackened is
	 /// true while the pressed tint is shown.
	 /// </summary>
	 private bool clicked, blackened;

	 void Start()
	 {
		  blackened = false;
	 }

	 void Update()
	 {
		  // Clearing clicked at the start of each frame means the check after the loop sees only
		  // this frame's touches.
		  if(clicked == true)
			   clicked = false;

		  foreach(Touch touch in Input.touches)
		  {
			   if(guiTexture.HitTest(touch.position))
			   {
			   		if(clicked == false)
					{
				    	clicked = true;
					}

					if(blackened == false)
					{
					     // 0.375 grey is the pressed tint and 0.5 the normal one; the
					     // three-argument Color constructor sets alpha to 1.
					     gameObject.guiTexture.color = new Color(0.375f, 0.375f, 0.375f);
					     blackened = true;
					}

					if(touch.phase == TouchPhase.Ended)
					{
					     gameObject.guiTexture.color = new Color(0.5f, 0.5f, 0.5f);
					     blackened = false;
					     if(Social.localUser.authenticated == true)
					     {
					     	Social.ShowAchievementsUI();
					     }
					     else
					     {
						  		// Game time stays paused while sign-in runs; the callback sets
						  		// timeScale back to 1 whether sign-in succeeded or not.
						  		Time.timeScale = 0;
						  
						  		Social.localUser.Authenticate((bool success) => {
										if(success)
										{
								  			Social.ShowAchievementsUI();
								  
								  			// GetInt returns 0 for a missing key, so the first
								  			// successful sign-in stores 1 here.
								  			if(PlayerPrefs.GetInt("Auto Sign-in") == 0)
								  			{
								   				PlayerPrefs.SetInt("Auto Sign-in", 1);
								   				PlayerPrefs.Save();
								  			}
								  
								  			while(Social.localUser.authenticated == false)
								  			{
								  
								  			}
								  
								  			// The key is deleted only when the report succeeds, so
								  			// a failed report is sent again at the next sign-in
								  			// started here.
								  			if(PlayerPrefs.GetInt("Appreciated") == 1)
								  			{ 
								      			Social.ReportProgress("ACHIEVEMENT_ILL_SHOW_YOU_ID", 100.00f, (bool appreciated) => {
								       				if(appreciated == true)
								       				{
								        				PlayerPrefs.DeleteKey("Appreciated");
								       				}
								      			});
								  			}
								 
								  			// The stored count is sent as the increment and
								  			// cleared on success, so the same steps are not sent
								  			// twice.
								  			if(PlayerPrefs.GetInt("PracticeMakesPerfect") > 0) // Incremental.
								  			{
								      			((PlayGamesPlatform)Social.Active).IncrementAchievement (
												"ACHIEVEMENT_PRACTICE_MAKES_PERFECT_ID", PlayerPrefs.GetInt("PracticeMakesPerfect"), (bool success2) => {
												if(success2 == true)
							       				{
											        PlayerPrefs.DeleteKey("PracticeMakesPerfect");
							       				}
								      			});
								  			}
								 
								  			// All three achievements get the same increment, but
								  			// the key is deleted only when the last of them
								  			// succeeds.
								  			if(PlayerPrefs.GetInt("Dedicated") > 0) // Incremental.
								  			{ 
								      			((PlayGamesPlatform)Social.Active).IncrementAchievement (
												"ACHIEVEMENT_DEDICATED_ID", PlayerPrefs.GetInt("Dedicated"), (bool success2) => {});
								      			((PlayGamesPlatform)Social.Active).IncrementAchievement (
												"ACHIEVEMENT_MORE_DEDICATED_ID", PlayerPrefs.GetInt("Dedicated"), (bool success2) => {});
								      			((PlayGamesPlatform)Social.Active).IncrementAchievement (
												"ACHIEVEMENT_EXTREMELY_DEDICATED_ID", PlayerPrefs.GetInt("Dedicated"), (bool success2) => {
												if(success2 == true)
							       				{
											        PlayerPrefs.DeleteKey("Dedicated");
							       				}
								      			});
								  			}
								  
								  			if(PlayerPrefs.GetString("SteeringStr") == "1111")
								  			{
								      			Social.ReportProgress("ACHIEVEMENT_CUSTOMISED_ID", 100.00f, (bool success2) => {});
								  			}
								
								  			if(PlayerPrefs.GetInt("Insane Score") >= 20)
								  			{
								      			Social.ReportProgress("ACHIEVEMENT_THE_IMPOSSIBLE_ID", 100.00f, (bool success2) => {});
								  			}
								
								  			// The thresholds are cumulative: with 3 unlocked
								  			// stages, the first three of these five achievements
								  			// are reported.
								  			int stages = PlayerPrefs.GetInt("Unlocked Stages");
								  
								  			if(stages > 0)
								  			{
								      			Social.ReportProgress("ACHIEVEMENT_THE_CHALLENGE_BEGINS_ID", 100.00f, (bool success2) => {});
								  			}
								  
								  			if(stages > 1)
								  			{
								      			Social.ReportProgress("ACHIEVEMENT_THE_SPIRIT_ID", 100.00f, (bool success2) => {});
								  			}
								  
								  			if(stages > 2)
								  			{
								      			Social.ReportProgress("ACHIEVEMENT_THE_PUNISHMENT_ID", 100.00f, (bool success2) => {});
								  			}
								  
								  			if(stages > 3)
								  			{
								      			Social.ReportProgress("ACHIEVEMENT_IRONMAN_ID", 100.00f, (bool success2) => {});
								  			}
								  
								  			if(stages > 4)
								  			{
								      			Social.ReportProgress("ACHIEVEMENT_ETERNITY_ID", 100.00f, (bool success2) => {});
								  			}
								 		}

								 		Time.timeScale = 1;
								 	});
					     }
					}
			   }
		  }	

		  // If no touch was over the texture this frame but it is still darkened, the finger slid
		  // off, so the tint is restored without acting.
		  if(clicked == false && blackened == true)
		  {
		       	gameObject.guiTexture.color = new Color(0.5f, 0.5f, 0.5f);
		       	blackened = false;
		  }
	 }
}
