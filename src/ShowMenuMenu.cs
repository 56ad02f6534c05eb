/*
 * Shows the menu screen by fading the background to alpha 0.5 and sliding the menu up from y 0.4
 * to 0.5 over 0.1 seconds, then switches itself off and enables butt4.
 */
using UnityEngine;

public class ShowMenuMenu : MonoBehaviour {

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
		// Activates the menu on the first frame if it is hidden.
		if(!menu.activeSelf){
			menu.SetActive(true);
		}
		time -= Time.deltaTime;
		if(time < 0){
			time = 0;
			this.gameObject.SetActive(false);
			butt4.gameObject.SetActive(true);
		}
		kolor.a = (1 - time/speedsec) * 0.5f;
		back.color = kolor;
		menu.transform.position = new Vector3(menu.transform.position.x, 0.5f - (time / speedsec) * 0.1f, menu.transform.position.z);
		if(time < 0.000000001f){
			time = speedsec;
		}
	}
}
