/*
 * Touch button that darkens while pressed; when a touch ends over it, the button restores its
 * shade, sets the time scale to 1 and opens a fixed web address.
 */
using UnityEngine;

public class OnRateClick : MonoBehaviour {

	private bool clicked;

	private bool blackened;

	void Start(){
		blackened = false;
	}
	// Update is called once per frame
	void Update () {

		if (clicked){
			clicked = false;
		}

		foreach (Touch touch in Input.touches) {
			if (guiTexture.HitTest(touch.position)){
				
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
					Time.timeScale = 1;
					Application.OpenURL(
					                    "https://play.google.com/store/apps/details?id=com.DradaLor.MissileGameClassic");
				}
			}
		}
		// No touch hit the button this frame, so a shade left by a finger that slid away is
		// cleared.
		if(!clicked && blackened){
			gameObject.guiTexture.color = new Color(0.5f,0.5f,0.5f);
			blackened = false;
		}
	}
}
