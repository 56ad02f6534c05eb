/*
 * Hides the three buttons on the first frame, then fades back from alpha 0.5 to 0. It slides menu
 * down from y 0.5 to 0.4 over speedsec seconds. Unlike the non-Back variant it leaves the music
 * volume untouched.
 */
using UnityEngine;

public class HidePauseMenu_Back : MonoBehaviour {

	public GUITexture back;
	public GUITexture butt1;
	public GUITexture butt2;
	public GUITexture butt3;
	
	public GameObject menu;

	private float time;
	private float speedsec = 0.1f;
	private Color kolor;
	
	
	// Use this for initialization
	void Start () 
	{
		time = speedsec;
		kolor = Color.gray;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(time > speedsec-0.0000001f)
		{
			butt1.gameObject.SetActive(false);
			butt2.gameObject.SetActive(false);
			butt3.gameObject.SetActive(false);
		}
		
		time-=Time.deltaTime;
		if(time < 0)
		{
			time = 0;
			gameObject.SetActive(false);
		}

		
		kolor.a = ((time/speedsec))*0.5f;
		back.color = kolor;
		menu.transform.position = new Vector3(menu.transform.position.x, 0.4f + time/speedsec*0.1f, menu.transform.position.z);
		
		if(time < 0.000000001f)
		{
			// Start runs only once per component, so time is reset here for the next activation to
			// fade from full again.
			time = speedsec;
			menu.SetActive(false);
		}
		
	}
}
