/*
 * Fades out a panel over speedsec seconds, hiding butt1 on the first frame. It fades the gray back
 * and the red-tinted score textures from alpha 0.5 to 0 and slides menu from y 0.5 down to 0.4. At
 * the end it shows showPlayMenuButtons and hides menu and itself.
 */
using UnityEngine;

public class HidePlayInsaneMenu_Back : MonoBehaviour {

	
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
		// Only the RGB part of this color is kept, since alpha is replaced each frame by the fade
		// ratio.
		kolorNo = new Color(0.2734375f,0,0);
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
		
		if(time < 0.000000001f)
		{
			time = speedsec;
			showPlayMenuButtons.SetActive(true);
			menu.SetActive(false);
		}
		
	}
}
