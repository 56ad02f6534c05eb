/*
 * Fades out a panel the same way as the non-Back variant: butt1 hidden on the first frame, then
 * back and the four black score textures faded from alpha 0.5 to 0. Here menu slides down from y
 * 0.5 to 0.4. At the end it shows showPlayMenuButtons and hides menu and itself.
 */
using UnityEngine;

public class HidePlayEasyMenu_Back : MonoBehaviour {

	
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
		kolorNo.a = ((time/speedsec))*0.5f;
		back.color = kolor;
		
		score1.color = kolorNo;
		score2.color = kolorNo;
		score3.color = kolorNo;
		score4.color = kolorNo;
		
		menu.transform.position = new Vector3(menu.transform.position.x, 0.4f + time/speedsec*0.1f, menu.transform.position.z);
		
		// Below 1e-9 only after time was clamped to 0 in the same frame, so this runs once per
		// fade.
		if(time < 0.000000001f)
		{
			time = speedsec;
			showPlayMenuButtons.SetActive(true);
			menu.SetActive(false);
		}
		
	}
}
