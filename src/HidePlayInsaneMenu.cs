/*
 * Fades out a panel over speedsec seconds, hiding butt1 on the first frame. It fades the gray back
 * and the score textures from alpha 0.5 to 0 and slides menu from y 0.5 to 0.6. At the end it
 * shows showPlayMenuButtons and hides menu and itself.
 */
using UnityEngine;

public class HidePlayInsaneMenu : MonoBehaviour {

	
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
		// The score tint has only a red component instead of black; alpha is overwritten every
		// frame, so only the RGB part matters.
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
		
		menu.transform.position = new Vector3(menu.transform.position.x, 0.6f - time/speedsec*0.1f, menu.transform.position.z);
		
		if(time < 0.000000001f)
		{
			time = speedsec;
			showPlayMenuButtons.SetActive(true);
			menu.SetActive(false);
		}

	}
}
