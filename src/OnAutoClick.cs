/*
 * Makes a GUITexture a toggle that switches the auto object on and off when a touch is released
 * over it. It uses the same press-darken, release-restore scheme as the other buttons. Switching
 * on also shows the ticked texture and activates countdown.
 */
using UnityEngine;

public class OnAutoClick : MonoBehaviour
{
	 public GameObject auto;
	 public GameObject countdown;
	 public Texture ticked;
	 public Texture notTicked;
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
					// Touches count only while the texture's alpha is above 0.4999, so a faded
					// button ignores presses.
					if(gameObject.guiTexture.color.a > 0.4999f)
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
					     
					     	// Each release flips the state. The texture records it: ticked when
					     	// auto is on, notTicked when it is off.
					     	if(auto.activeSelf == true)
					     	{
								auto.SetActive(false);
						 		gameObject.guiTexture.texture = notTicked;
							}
					     	else
					     	{
						 		auto.SetActive(true);
						 		gameObject.guiTexture.texture = ticked;
								// countdown is activated only when turning auto on and is left as
								// it is when turning auto off.
								countdown.SetActive(true);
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
