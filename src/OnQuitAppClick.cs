/*
 * Quits the app when a touch is released over its GUITexture, first saving the current score as
 * the best score for the active difficulty if it beats the stored one. The score object's
 * localPosition.x holds the current score and y holds the best.
 */
using UnityEngine;

public class OnQuitAppClick : MonoBehaviour
{
	 public GameObject score;
	 public GameObject setEasy;
	 public GameObject setMedium;
	 public GameObject setHard;
	 public GameObject setExpert;
	 public GameObject setInsane;
	 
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
					     
					     // The new score is saved only when it is strictly higher than the best; a
					     // tie leaves the stored value unchanged.
					     if(score.transform.localPosition.x > score.transform.localPosition.y)
					     {
						     // The first active set object from Easy to Expert chooses the key; if
						     // none is active, the score is saved as Insane Score.
						     if(setEasy.activeSelf == true)
						     {
						     	 // The int cast truncates, so x = 57.9 is stored as 57.
						     	 PlayerPrefs.SetInt("Easy Score", (int)score.transform.localPosition.x);
						     }
						     else if(setMedium.activeSelf == true)
						     {
						     	 PlayerPrefs.SetInt("Medium Score", (int)score.transform.localPosition.x);
						     }
						     else if(setHard.activeSelf == true)
						     {
						     	 PlayerPrefs.SetInt("Hard Score", (int)score.transform.localPosition.x);
						     }
						     else if(setExpert.activeSelf == true)
						     {
						     	 PlayerPrefs.SetInt("Expert Score", (int)score.transform.localPosition.x);
						     }
						     else 
						     {
						     	 PlayerPrefs.SetInt("Insane Score", (int)score.transform.localPosition.x);
						     }
					     }
					     
					     // Saving before Quit makes sure the PlayerPrefs changes are written to
					     // disk before the app exits.
					     PlayerPrefs.Save();
			    		 Application.Quit();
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
