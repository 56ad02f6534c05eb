/*
 * Runs a touch button that ends a round: it shades darker while touched, and when a touch ends
 * over it the clock is set back to normal speed, the score may be stored for the active
 * difficulty, round objects are switched off, and menu objects and menu music are switched on.
 */
using UnityEngine;

public class OnQuitClick : MonoBehaviour {

	public GameObject score;
	public GameObject play;
	public GameObject setEasy;
	public GameObject setMedium;
	public GameObject setHard;
	public GameObject setExpert;
	public GameObject setInsane;
	public GameObject playEasy;
	public GameObject playMedium;
	public GameObject playHard;
	public GameObject playExpert;
	public GameObject playInsane;
	public GameObject tunnel;
	public GameObject resume;
	public GameObject showBackButton;
	public GameObject showPlayMenu_back;
	public GameObject hidePauseMenu_Back;
	public GameObject clear;
	public GameObject velocity;
	public GameObject speedUp;
	public GameObject turnOffScore;
	public GameObject steering;
	public GameObject menuMusic;
	public GameObject gameMusic;

	/// <summary>
	/// Set in any frame where a touch is over the button, and cleared at the start of the next
	/// frame.
	/// </summary>
	private bool clicked;
	/// <summary>
	/// Marks the pressed shade, so the colour is written once per press and not every frame.
	/// </summary>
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
				// Only a touch that ends over the texture triggers the action; sliding off before
				// lifting just restores the shade below.
				if(touch.phase == TouchPhase.Ended){
					
					gameObject.guiTexture.color = new Color(0.5f, 0.5f, 0.5f);
					blackened = false;
					Time.timeScale = 1;

					// The local x is stored only when it exceeds the local y; e.g. x 120 and y 95
					// saves 120, while x 80 and y 95 saves nothing. The key follows the first
					// active difficulty object, and the insane key is used when none of the first
					// four is active.
					if(score.transform.localPosition.x>score.transform.localPosition.y){
						if(setEasy.activeSelf){
							PlayerPrefs.SetInt("Easy Score", (int) score.transform.localPosition.x);
						}
						else if(setMedium.activeSelf){
							PlayerPrefs.SetInt("Medium Score", (int) score.transform.localPosition.x);
						}
						else if(setHard.activeSelf){
							PlayerPrefs.SetInt("Hard Score", (int) score.transform.localPosition.x);
						}
						else if(setExpert.activeSelf){
							PlayerPrefs.SetInt("Expert Score", (int) score.transform.localPosition.x);
						}
						else{
							PlayerPrefs.SetInt("Insane Score", (int) score.transform.localPosition.x);
						}
						PlayerPrefs.Save();
					}
					setEasy.SetActive(false);
					setMedium.SetActive(false);
					setHard.SetActive(false);
					setExpert.SetActive(false);
					setInsane.SetActive(false);
					playEasy.SetActive(false);
					playMedium.SetActive(false);
					playHard.SetActive(false);
					playExpert.SetActive(false);
					playInsane.SetActive(false);
					play.SetActive(false);
					velocity.transform.position = new Vector2(5, velocity.transform.position.y);
					velocity.SetActive(true);
					speedUp.SetActive(true);
					score.SetActive(false);
					turnOffScore.SetActive(true);
					clear.SetActive(true);
					gameMusic.SetActive(false);
					// Volume is reset while the game music is switched off.
					gameMusic.audio.volume = 1;
					menuMusic.SetActive(true);
					showBackButton.SetActive(true);
					showPlayMenu_back.SetActive(true);
					hidePauseMenu_Back.SetActive(true);

				}
			}
		}
		if(!clicked && blackened){
			gameObject.guiTexture.color = new Color(0.5f,0.5f,0.5f);
			blackened = false;
		}
	}
}
