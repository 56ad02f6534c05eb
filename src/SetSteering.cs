/*
 * A touch button that selects one of four steering modes and records the choice in PlayerPrefs. On
 * release it shows only the chosen steering object, resets the four button textures and then marks
 * this one. It also closes the pop-up and keeps a four-character string of the modes ever picked,
 * which drives the achievements.
 */
using UnityEngine;

public class SetSteering : MonoBehaviour {
	
	public GameObject hidePopUp;
	public GameObject steeringToSet;
	public GameObject steering1;
	public GameObject steering2;
	public GameObject steering3;
	public GameObject steering4;
	public GUITexture buttonToSet;
	public GUITexture butt1;
	public GUITexture butt2;
	public GUITexture butt3;
	public GUITexture butt4;
	public Texture textureToSet;
	public Texture tex1;
	public Texture tex2;
	public Texture tex3;
	public Texture tex4;
	public int no;
	public GameObject easyUnlocked;
	public GameObject hideTrainingButtons;
	
	private bool clicked;
	private bool blackened;
	
	// Use this for initialization
	void Start () {
		blackened = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(clicked){
			clicked = false;
		}
		foreach (Touch touch in Input.touches) {
			// Unlike the menu buttons, there is no Time.timeScale check here.
			if(guiTexture.HitTest(touch.position)){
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
					steering1.SetActive(false);
					steering2.SetActive(false);
					steering3.SetActive(false);
					steering4.SetActive(false);
					steeringToSet.SetActive(true);
					butt1.texture = tex1;
					butt2.texture = tex2;
					butt3.texture = tex3;
					butt4.texture = tex4;
					// This is set after the four resets, so the chosen texture wins if buttonToSet
					// is among them.
					buttonToSet.texture = textureToSet;
					hidePopUp.SetActive(true);
					hideTrainingButtons.SetActive(false);
					// GetInt returns 0 for an unset key, so this runs on the first ever choice: it
					// unlocks the first stage and reports the first-steering achievement.
					if(PlayerPrefs.GetInt("Steering") == 0){
						easyUnlocked.SetActive(true);
						PlayerPrefs.SetInt("Unlocked Stages", 1);
						Social.ReportProgress("ACHIEVEMENT_ID_FIRST_STEERING", 100.0f, (bool success) => {});
					}
					PlayerPrefs.SetInt("Steering", no);
					string str;
					if(PlayerPrefs.GetString("SteeringStr") == string.Empty){
						str = "0000";
					}
					else{
						str = PlayerPrefs.GetString("SteeringStr");
					}
					// Sets character no - 1 to '1'; no is 1-based, so with no = 3, "0000" becomes
					// "00" + '1' + "0" = "0010".
					str = str.Substring(0, no - 1) + '1' + str.Substring(no, 4 - no);
					// Once all four modes have been picked, the all-steerings achievement is
					// reported.
					if(str == "1111"){
						Social.ReportProgress("ACHIEVEMENT_ID_ALL_STEERINGS", 100.0f, (bool success) => {});
					}
					PlayerPrefs.SetString("SteeringStr", str);
					// Save writes the preferences to storage at once instead of waiting for the
					// application to quit.
					PlayerPrefs.Save();
				}
			}
		}
		if(!clicked && blackened){
			this.gameObject.guiTexture.color = new Color(0.5f,0.5f,0.5f);
			blackened = false;
		}
	}
}
