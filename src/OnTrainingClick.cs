/*
 * Touch button that darkens while pressed and, when a touch is released over it, activates the
 * hidePlayMenu and showTrainingMenu objects.
 */
using UnityEngine;

public class OnTrainingClick : MonoBehaviour {

	private bool clicked;
	private bool blackened;
	public GameObject showTrainingMenu;
	public GameObject hidePlayMenu;
	public GameObject hidePlayMenuButtons;
	
	void Start(){
		blackened = false;
	}
	// Update is called once per frame
	void Update () {

		if (clicked){
			clicked = false;
		}

		foreach (Touch touch in Input.touches) {
			// Touches are ignored while hidePlayMenuButtons is active; this script reads that
			// state but never changes it.
			if (guiTexture.HitTest(touch.position) && !hidePlayMenuButtons.activeSelf){
				
				if(!clicked){
					clicked = true;
				}
				if (!blackened) {
					gameObject.guiTexture.color = new Color(0.375f, 0.375f, 0.375f);
					blackened = true;
				}
				if(touch.phase == TouchPhase.Ended){
					
					gameObject.guiTexture.color = new Color(0.5f, 0.5f, 0.5f);
					blackened = false;
					hidePlayMenu.SetActive(true);
					showTrainingMenu.SetActive(true);
				}
			}
		}
		// Restores the normal shade once no touch is over the button.
		if(!clicked && blackened){
			gameObject.guiTexture.color = new Color(0.5f,0.5f,0.5f);
			blackened = false;
		}
	}
}
