/*
 * Fades the background to clear and slides the menu down from y 0.5 to 0.4 over 0.1 seconds, then
 * switches off the menu and itself.
 */
using UnityEngine;

public class HideMenuMenu_Back : MonoBehaviour {
	
	public GUITexture back;
	public GUITexture butt4;
	public GameObject menu;
	
	private float time;
	private Color kolor;
	private float speedsec = 0.1f;
	
	void Start () {
		time = speedsec;
		kolor = Color.gray;
	}
	
	void Update () {
		// The first frame of a run hides butt4 before the slide starts.
		if(time > speedsec - 0.0000001f){
			butt4.gameObject.SetActive(false);
		}
		time -= Time.deltaTime;
		if(time < 0){
			time = 0;
			this.gameObject.SetActive(false);
		}
		kolor.a = (time/speedsec) * 0.5f;
		back.color = kolor;
		menu.transform.position = new Vector3(menu.transform.position.x, 0.4f + (time / speedsec) * 0.1f, menu.transform.position.z);
		// Time goes back to speedsec after the menu is hidden, so a later activation plays again.
		if(time < 0.000000001f){
			time = speedsec;
			menu.SetActive (false);
		}
	}
}
