/*
 * Makes a GUITexture a button that opens the leaderboard screen on release, signing the user in
 * first when needed. Update uses the same per-frame touch check and tint changes as the other
 * buttons. After a sign-in started here succeeds, locally stored achievement progress from
 * PlayerPrefs is reported, and keys are deleted when their report succeeds.
 */
using UnityEngine;
using GooglePlayGames;

public class OnHighScoreClick : MonoBehaviour
{
	 /// <summary>
	 /// clicked marks a frame with a touch over the texture; blackened marks that the pressed tint
	 /// is showing.
	 /// </summary>
	 private bool clicked, blackened;

	 void Start()
	 {
		  blackened = false;
	 }

	 void Update()
	 {
		  // Reset each frame so that the final check reflects only the current touches.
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
					     gameObject.guiTexture.color = new Color(0.375f, 0.375f, 0.375f);
					     blackened = true;
					}

					if(touch.phase == TouchPhase.Ended)
					{
					     gameObject.guiTexture.color = new Color(0.5f, 0.5f, 0.5f);
					     blackened = false;
					     if(Social.localUser.authenticated == true)
					     {
					     	Social.ShowLeaderboardUI();
					     }
					     else
					     {
						  		// timeScale 0 halts the game during sign-in; the callback restores
						  		// 1 on success and on failure alike.
						  		Time.timeScale = 0;
						  
						  		Social.localUser.Authenticate((bool success) => {
										if(success)
										{
								  			Social.ShowLeaderboardUI();
								  
								  			// A missing key reads as 0, so the first successful
								  			// sign-in sets it to 1 and saves.
								  			if(PlayerPrefs.GetInt("Auto Sign-in") == 0)
								  			{
								   				PlayerPrefs.SetInt("Auto Sign-in", 1);
								   				PlayerPrefs.Save();
								  			}
								  
								  			while(Social.localUser.authenticated == false)
								  			{
								  
								  			}
								  
								  			// The key survives a failed report, so the report is
								  			// retried the next time sign-in is started from here.
								  			if(PlayerPrefs.GetInt("Appreciated") == 1)
								  			{ 
								      			Social.ReportProgress("ACHIEVEMENT_ILL_SHOW_YOU_ID", 100.00f, (bool appreciated) => {
								       				if(appreciated == true)
								       				{
								        				PlayerPrefs.DeleteKey("Appreciated");
								       				}
								      			});
								  			}
								 
								  			// The saved count is the increment; clearing it on
								  			// success keeps those steps from being sent again.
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
								 
								  			// The same count goes to all three achievements; only
								  			// the third callback deletes the key.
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
								
								  			// Each threshold adds one achievement: 5 or more
								  			// unlocked stages reports all five, and 0 reports
								  			// none.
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

		  // The finger left the texture without a release, so the normal tint is restored and
		  // nothing else happens.
		  if(clicked == false && blackened == true)
		  {
		       gameObject.guiTexture.color = new Color(0.5f, 0.5f, 0.5f);
		       blackened = false;
		  }
	 }
}
