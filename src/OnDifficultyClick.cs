/*
 * Makes a GUITexture open the difficulty menu when a touch is released over it. It activates
 * hidePlayMenuButtons and showPlayDifficultyMenu on release, and it responds only while
 * hidePlayMenuButtons is inactive.
 */
using UnityEngine;

public class OnDifficultyClick : MonoBehaviour
{
	 public GameObject showPlayDifficultyMenu;
	 public GameObject hidePlayMenuButtons;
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
					// Once a release has activated hidePlayMenuButtons, this guard makes the
					// button ignore touches until that object is deactivated again.
					if(hidePlayMenuButtons.activeSelf == false)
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
					     	hidePlayMenuButtons.SetActive(true);
					     	showPlayDifficultyMenu.SetActive(true);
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
