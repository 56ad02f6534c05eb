/*
 * A touch button that darkens to 0.375 grey when pressed. Lifting the finger on it restores 0.5
 * grey, hides the four buttons and activates hideMainMenu and showPlayMenu.
 */
using UnityEngine;

public class OnPlayClick : MonoBehaviour {
	
	public GameObject hideMainMenu;
	public GameObject showPlayMenu;
	public GUITexture butt1;
	public GUITexture butt2;
	public GUITexture butt3;
	public GUITexture butt4;

	private bool clicked;
	private bool blackened;

	// Use this for initialization
	void Start () {
		blackened = false;
	}
	
	// Update is called once per frame
	void Update () {
		// This is reset each frame, so the darkened state lasts only while some touch stays on the
		// button.
		if(clicked){
			clicked = false;
		}
		foreach (Touch touch in Input.touches) {
			// A timeScale of 0.1 or less blocks presses.
			if(guiTexture.HitTest(touch.position) && Time.timeScale > 0.1f){
				if(!clicked){
					clicked = true;
				}
				if(!blackened){
					this.gameObject.guiTexture.color = new Color(0.375f,0.375f,0.375f);
					blackened = true;
				}
				if(touch.phase == TouchPhase.Ended){
					this.gameObject.guiTexture.color = new Color(0.5f,0.5f,0.5f);
					blackened = false;
					butt1.gameObject.SetActive(false);
					butt2.gameObject.SetActive(false);
					butt3.gameObject.SetActive(false);
					butt4.gameObject.SetActive(false);
					hideMainMenu.SetActive(true);
					showPlayMenu.SetActive(true);
				}
			}
		}
		if(!clicked && blackened){
			this.gameObject.guiTexture.color = new Color(0.5f,0.5f,0.5f);
			blackened = false;
		}
	}
}
