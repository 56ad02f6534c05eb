/*
 * Brings the main menu back with a 0.1 second fade-in while the menu slides from y 0.6 down to
 * 0.5, then switches itself off and re-enables the four menu buttons.
 */
using UnityEngine;

public class ShowMainMenu_Back : MonoBehaviour {

	public GUITexture back;
	public GUITexture butt1;
	public GUITexture butt2;
	public GUITexture butt3;
	public GUITexture butt4;
	public GameObject menu;
	public GameObject showExitButton;
	
	private float time;
	private Color kolor;
	private float speedsec = 0.1f;

	void Start () {
		time = speedsec;
		kolor = Color.gray;
	}

	void Update () {
		// An inactive menu marks the first frame, when the menu and the exit-button animation are
		// switched on.
		if(!menu.activeSelf){
			menu.SetActive(true);
			showExitButton.SetActive(true);
		}
		time -= Time.deltaTime;
		if(time < 0){
			time = 0;
			this.gameObject.SetActive(false);
			butt1.gameObject.SetActive(true);
			butt2.gameObject.SetActive(true);
			butt3.gameObject.SetActive(true);
			butt4.gameObject.SetActive(true);
		}
		// Alpha goes from 0 to 0.5, and the buttons are enabled only once time reaches 0.
		kolor.a = (1 - time/speedsec) * 0.5f;
		back.color = kolor;
		menu.transform.position = new Vector3(menu.transform.position.x, 0.5f + (time / speedsec) * 0.1f, menu.transform.position.z);
		if(time < 0.000000001f){
			time = speedsec;
		}
	}
}
