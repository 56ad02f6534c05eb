/*
 * Over 0.1 seconds, fades the pause backdrop in, raises the menu from y=0.4 to 0.5 and lowers the
 * music from full to half volume. When the countdown ends it shows the three buttons, sets the
 * music to 0.2, sets the time scale to zero and resets itself.
 */
using UnityEngine;

public class ShowPauseMenu : MonoBehaviour {
	
	public GUITexture back;
	public GUITexture butt1;
	public GUITexture butt2;
	public GUITexture butt3;
	public GameObject menu;
	float speedsec=0.1f;
	float time;
	Color kolor;
	public AudioSource gameMusic;
	// Use this for initialization
	void Start () {
		time=speedsec;
		kolor=Color.gray;
	}
	
	// Update is called once per frame
	void Update () {
		
		if(menu.activeSelf==false)
		{
			menu.SetActive(true);
		}
		
		time-=Time.deltaTime;
		
		
		if(time<0.0f)
		{
			time=0;
			gameObject.SetActive(false);
			butt1.gameObject.SetActive(true);
			butt2.gameObject.SetActive(true);
			butt3.gameObject.SetActive(true);
		}
		kolor.a=(1f-time/speedsec)*0.5f;
		back.color=kolor;
		// Volume is 1.0 at the start and 0.5 at time 0, e.g. 0.75 halfway.
		gameMusic.volume=0.5f+time/speedsec*0.5f;
		menu.transform.position=new Vector3(menu.transform.position.x,0.5f-time/speedsec*0.10f,menu.transform.position.z);
		if(time<0.000000001f)
		{
			gameMusic.volume=0.20f;
			// With a time scale of zero, Time.deltaTime stops advancing, so this is set only after
			// the countdown has finished.
			Time.timeScale = 0;
			time=speedsec;
			
		}
	}
}
