/*
 * Restarts play from the crashed screen when a touch is released over its GUITexture. It
 * reactivates the objects for play, picks the difficulty from whichever set object is active, and
 * loads that difficulty's best score. It then deactivates its own object so it stops reacting to
 * touches.
 */
using UnityEngine;

public class OnPlayEasyAgainClick : MonoBehaviour
{
	 public GameObject hideCrashedScreen;
	 public GameObject showPauseButton;
	 public GameObject play;
	 public GameObject dead;
	 public GameObject prepare;
	 public GameObject clear;
	 public GameObject sights;
	 public GameObject steeringOn;
	 public GameObject scoring;
	 public GameObject tilt;
	 public GameObject calibrate;
	 
	 public GameObject setEasy;
	 public GameObject setMedium;
	 public GameObject setHard;
	 public GameObject setExpert;
	 public GameObject setInsane;
	 
	 public GameObject easyPlay;
	 public GameObject mediumPlay;
	 public GameObject hardPlay;
	 public GameObject expertPlay;
	 public GameObject insanePlay;
	 
	 public GameObject gameMusic;
	 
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
			   		 // Touches count only while the texture's alpha is above 0.499, so a faded
			   		 // button cannot be pressed.
			   		 if(gameObject.guiTexture.color.a > 0.499f)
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
					     	hideCrashedScreen.SetActive(true);
					     	showPauseButton.SetActive(true);
					     	play.SetActive(true);
					     	dead.SetActive(false);
					     	prepare.SetActive(true);
					     	clear.SetActive(true);
					     	sights.SetActive(true);
					     	steeringOn.SetActive(true);
					     
					     	// The checks run from Easy to Expert and the first active one wins; if
					     	// none is active, Insane is used.
					     	if(setEasy.activeSelf == true)
						 	{
						     	easyPlay.SetActive(true);
						     	// The scoring object's localPosition.y holds the best score; for
						     	// example, a stored Easy Score of 120 gives (0, 120).
						     	// OnQuitAppClick compares x against this y.
						     	scoring.transform.localPosition = new Vector2(0, PlayerPrefs.GetInt("Easy Score"));
						 	}
					     	else if(setMedium.activeSelf == true)
						 	{
						     	mediumPlay.SetActive(true);
						     	scoring.transform.localPosition = new Vector2(0, PlayerPrefs.GetInt("Medium Score"));
						 	}
					     	else if(setHard.activeSelf == true)
						 	{
						     	hardPlay.SetActive(true);
						     	scoring.transform.localPosition = new Vector2(0, PlayerPrefs.GetInt("Hard Score"));
						 	}
					     	else if(setExpert.activeSelf == true)
						 	{
						     	expertPlay.SetActive(true);
						     	scoring.transform.localPosition = new Vector2(0, PlayerPrefs.GetInt("Expert Score"));
						 	}
					     	else
						 	{
						     	insanePlay.SetActive(true);
						     	scoring.transform.localPosition = new Vector2(0, PlayerPrefs.GetInt("Insane Score"));
						 	}
					     
					     	scoring.SetActive(true);
					     	// Calibration is shown only when tilt steering is active.
					     	if(tilt.activeSelf == true) 
							 	calibrate.SetActive(true);
						 
						 	gameMusic.SetActive(true);
							
							// Deactivating this object stops its Update, so the button acts only
							// once until it is enabled again.
							gameObject.SetActive(false);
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
