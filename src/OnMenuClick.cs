/*
 * Makes this GUI texture a touch button that opens a menu: it darkens while touched, and on
 * release hides four buttons and switches on hideMenu and showMenuMenu.
 */
using UnityEngine;

public class OnMenuClick : MonoBehaviour {
	
	public GameObject hideMenu;
	public GameObject showMenuMenu;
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
		// clicked is cleared every frame and set again only if a touch is still on the button, so
		// the colour returns to 0.5 grey once the finger leaves.
		if(clicked){
			clicked = false;
		}
		foreach (Touch touch in Input.touches) {
			// Touches are ignored while Time.timeScale is 0.1 or less.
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
					hideMenu.SetActive(true);
					showMenuMenu.SetActive(true);
				}
			}
		}
		if(!clicked && blackened){
			this.gameObject.guiTexture.color = new Color(0.5f,0.5f,0.5f);
			blackened = false;
		}
	}
}
