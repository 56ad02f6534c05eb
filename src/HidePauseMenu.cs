/*
 * Fades out a menu over speedsec seconds while raising gameMusic back to full volume. It hides the
 * three buttons on the first frame, fades back and slides menu from y 0.5 to 0.6. At the end it
 * hides menu and itself.
 */
using UnityEngine;

public class HidePauseMenu : MonoBehaviour {


	public GUITexture back;
	public GUITexture butt1;
	public GUITexture butt2;
	public GUITexture butt3;
	
	public GameObject menu;
	
	public AudioSource gameMusic;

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
		// Volume is 1 - ratio*0.5: 0.5 at the start, 0.75 halfway, 1 at the end.
		gameMusic.volume = 1f - (time/speedsec)*0.5f;
		menu.transform.position = new Vector3(menu.transform.position.x, 0.6f - time/speedsec*0.1f, menu.transform.position.z);
		
		if(time < 0.000000001f)
		{
			// Sets the volume to exactly 1 so it ends at full even if the last computed value fell
			// short.
			gameMusic.volume = 1f;
			time = speedsec;
			menu.SetActive(false);
		}
		
	}
}
