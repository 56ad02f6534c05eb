/*
 * Confirms the first-launch screen when a touch is released over its GUITexture. On release it
 * activates hideFirstLaunch and showPlayMenuButtons.
 */
using UnityEngine;

public class OnOkClick : MonoBehaviour
{
	 public GameObject showPlayMenuButtons;
	 public GameObject hideFirstLaunch;
	 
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
					     // Both objects are only activated here; their effect on the screen comes
					     // from how they are handled elsewhere.
					     hideFirstLaunch.SetActive(true);
					     showPlayMenuButtons.SetActive(true);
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
