/*
 * Dismisses the first-play dialog when a touch is released over its GUITexture. On release it
 * resumes game time, turns the sights and steering back on, hides the dialog, and records in
 * PlayerPrefs that the first play has been seen.
 */
using UnityEngine;

public class OnIllShowYouClick : MonoBehaviour
{
	 public GameObject hideFirstPlay;
	 public GameObject sights;
	 public GameObject steering;
	 public GameObject tilt;
	 public GameObject calibrateTilt;
	 public GameObject firstPlay;
	 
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
					     // Game time is set back to 1 here, so play resumes from this release.
					     Time.timeScale = 1;
					     
					     	 // Tilt calibration is shown only when tilt steering is active.
					     	 if(tilt.activeSelf == true) 
							 	calibrateTilt.SetActive(true);
							// These undo what OnPlayEasyClick does for a first play, where sights
							// and steering are switched off while the dialog shows.
							sights.SetActive(true);
							steering.SetActive(true);
							firstPlay.SetActive(false);
							hideFirstPlay.SetActive(true);
							// Saving at once keeps the flag even if the app is closed before
							// PlayerPrefs would otherwise be written.
							PlayerPrefs.SetInt("First Play", 1);
							PlayerPrefs.Save();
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
