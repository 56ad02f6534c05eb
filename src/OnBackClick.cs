/*
 * Makes a GUITexture a back button. A press darkens it, and releasing a touch over it restores the
 * tint and activates backPressed.
 */
using UnityEngine;

public class OnBackClick : MonoBehaviour
{
	 public GameObject backPressed;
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
					     // This only activates backPressed; whatever acts on it reads that
					     // object's state elsewhere.
					     backPressed.SetActive(true);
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
