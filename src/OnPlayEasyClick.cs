/*
 * Starts a game from the difficulty menu when a touch is released over its GUITexture. On release
 * it always hides the play menu and the difficulty menu. Unless the training menu is active, it
 * also switches the music, turns on the objects for play, and loads the best score stored under
 * bestScore. On a first play it shows the first-play dialog instead of sights and steering.
 */
using UnityEngine;

public class OnPlayEasyClick : MonoBehaviour
{
	 public GameObject hidePlayDifficultyMenu;
	 public GameObject showPauseButton;
	 public GameObject hidePlayMenu;
	 public GameObject playDifficulty;
	 public GameObject play; 
	 public GameObject dead;
	 public GameObject clear;
	 public GameObject setPlayDifficulty;
	 public GameObject prepare;
	 public GameObject sights;
	 public GameObject steeringOn;
	 public GameObject calibrate;
	 public GameObject tilt;
	 public GameObject scoring;
	 public GameObject onFirstPlay;
	 public GameObject showFirstPlayDialog;
	 public GameObject trainingMenu;
	 
	 public GameObject notMoving;
	 
	 public GameObject gameMusic;
	 public GameObject menuMusic;
	 
	 /// <summary>
	 /// PlayerPrefs key for this button's best score, set per instance; GetInt returns 0 if it has
	 /// never been saved.
	 /// </summary>
	 public string bestScore;

	 private bool clicked, blackened;

	 void Start()
	 {
		  blackened = false;
	 }

	 void Update()
	 {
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
					     hidePlayMenu.SetActive(true);
					     hidePlayDifficultyMenu.SetActive(true);
					     
					     // When the training menu is active, only the two menus are hidden and no
					     // game objects are started.
					     if(trainingMenu.activeSelf == false)
					     {
					    	 menuMusic.SetActive(false);
					    	 gameMusic.SetActive(true);
					    	 showPauseButton.SetActive(true);
					    	 playDifficulty.SetActive(true);
					    	 play.SetActive(true);
					    	 dead.SetActive(false);
					    	 clear.SetActive(true);
					    	 setPlayDifficulty.SetActive(true);
						 	 prepare.SetActive(true);
						 	 sights.SetActive(true);
						 	 steeringOn.SetActive(true);
						 	 // The best score goes into localPosition.y, which OnQuitAppClick
						 	 // later compares with x.
						 	 scoring.transform.localPosition = new Vector2(0, PlayerPrefs.GetInt(bestScore));
						 	 scoring.SetActive(true);
						 
						 	 // notMoving is put back at the world origin at the start of each
						 	 // game.
						 	 notMoving.transform.position = Vector2.zero;
						 
						 	 if(tilt.activeSelf == true) 
						  		calibrate.SetActive(true);
					     	 
						 	 // Sights and steering, enabled just above, are switched off again
						 	 // here; OnIllShowYouClick turns them back on.
						 	 if(onFirstPlay.activeSelf == true)
						 	 {
						     	 showFirstPlayDialog.SetActive(true);
						     	 sights.SetActive(false);
						     	 steeringOn.SetActive(false);
						 	 }
					     }
					}
			   }
		  }	

		  if(clicked == false && blackened == true)
		  {
		       gameObject.guiTexture.color = new Color(0.5f, 0.5f, 0.5f);
		       blackened = false;
		  }
	 }
}
