/*
 * Touch button that darkens while pressed and, when a touch is released over it, activates the
 * steering menu object and the hideTrainingButtons object.
 */
using UnityEngine;

public class OnSteeringClick : MonoBehaviour {

	private bool clicked;
	private bool blackened;
	public GameObject showSteeringMenu;
	public GameObject hideTrainingButtons;

	void Start(){
		blackened = false;
	}
	// Update is called once per frame
	void Update () {

		if (clicked){
			clicked = false;
		}

		foreach (Touch touch in Input.touches) {
			// Presses are ignored while hideTrainingButtons is active, and a release activates it,
			// so the button stays inert until that object is deactivated again.
			if (guiTexture.HitTest(touch.position) && !hideTrainingButtons.activeSelf){
				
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
					showSteeringMenu.SetActive(true);
					hideTrainingButtons.SetActive(true);
				}
			}
		}
		if(!clicked && blackened){
			gameObject.guiTexture.color = new Color(0.5f,0.5f,0.5f);
			blackened = false;
		}
	}
}
