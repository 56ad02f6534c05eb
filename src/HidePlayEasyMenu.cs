/*
 * Fades out a panel over speedsec seconds. On the first frame it hides butt1. Each frame it fades
 * the gray back and the four black score textures from alpha 0.5 to 0 and slides menu from y 0.5
 * to 0.6. At the end it shows showPlayMenuButtons, hides menu and itself, and resets time.
 */
using UnityEngine;

public class HidePlayEasyMenu : MonoBehaviour {

	
	public GUITexture back;
	public GUITexture butt1;

	public GUITexture score1;
	public GUITexture score2;
	public GUITexture score3;
	public GUITexture score4;
	
	public GameObject menu;

	public GameObject showPlayMenuButtons;
	private float time;
	private float speedsec = 0.1f;
	private Color kolor;
	private Color kolorNo;

	// Use this for initialization
	void Start () 
	{
		time = speedsec;
		kolor = Color.gray;
		kolorNo = Color.black;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(time > speedsec-0.00001f)
		{
			butt1.gameObject.SetActive(false);
		}
		
		time-=Time.deltaTime;
		if(time < 0)
		{
			time = 0;
			gameObject.SetActive(false);
		}

		
		kolor.a = ((time/speedsec))*0.5f;
		// Both colors share one alpha, so the back and score textures fade in step; at time 0.025
		// both are 0.125.
		kolorNo.a = ((time/speedsec))*0.5f;
		back.color = kolor;
		
		score1.color = kolorNo;
		score2.color = kolorNo;
		score3.color = kolorNo;
		score4.color = kolorNo;
		
		menu.transform.position = new Vector3(menu.transform.position.x, 0.6f - time/speedsec*0.1f, menu.transform.position.z);
		
		if(time < 0.000000001f)
		{
			time = speedsec;
			showPlayMenuButtons.SetActive(true);
			menu.SetActive(false);
		}

	}
}
