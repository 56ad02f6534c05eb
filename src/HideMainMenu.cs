/*
 * Fades out a background and slides a menu upward over 0.1 seconds, then switches off both the
 * menu and this object, with time reset so the next activation replays it.
 */
using UnityEngine;

public class HideMainMenu : MonoBehaviour {

	public GUITexture back;
	public GameObject menu;
	public GameObject showBackButton;

	private float time;
	private Color kolor;
	private float speedsec = 0.1f;

	void Start () {
		time = speedsec;
		kolor = Color.gray;
	}
	
	void Update () {
		// This is true only on the first frame of a run, while time still equals speedsec.
		if(time > speedsec - 0.0000001f){
			showBackButton.SetActive(true);
		}
		time -= Time.deltaTime;
		if(time < 0){
			time = 0;
			this.gameObject.SetActive(false);
		}
		// Example: at time 0.05 alpha is 0.25 and the menu y is 0.55.
		kolor.a = (time/speedsec) * 0.5f;
		back.color = kolor;
		menu.transform.position = new Vector3(menu.transform.position.x, 0.6f - (time / speedsec) * 0.1f, menu.transform.position.z);
		// This runs in the same frame as the switch-off above.
		if(time < 0.000000001f){
			time = speedsec;
			menu.SetActive (false);
		}
	}
}
