/*
 * Fades a panel out exactly like the non-Back variant, with the same first-frame hiding of butt1
 * and the same alpha fade of back, butt2 and the score textures. The difference is that menu
 * slides down instead of up. When done it deactivates itself and menu and resets time.
 */
using UnityEngine;

public class HideCrashedWindow_Back : MonoBehaviour {

	
	public GUITexture back;
	public GUITexture butt1;
	public GUITexture butt2;
	
	
	public GUITexture score1;
	public GUITexture score2;
	public GUITexture score3;
	public GUITexture score4;
	public GUITexture bestScore1;
	public GUITexture bestScore2;
	public GUITexture bestScore3;
	public GUITexture bestScore4;

	public GameObject menu;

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
		// SetActive(false) does not end this call, so the rest of Update still runs with time
		// clamped to 0, drawing alpha 0 and the final position.
		if(time < 0)
		{
			time = 0;
			gameObject.SetActive(false);
		}

		
		kolor.a = ((time/speedsec))*0.5f;
		kolorNo.a = ((time/speedsec))*0.5f;
		back.color = kolor;
		butt2.color = kolor;
		
		score1.color = kolorNo;
		score2.color = kolorNo;
		score3.color = kolorNo;
		score4.color = kolorNo;
		bestScore1.color = kolorNo;
		bestScore2.color = kolorNo;
		bestScore3.color = kolorNo;
		bestScore4.color = kolorNo;
		
		// y = 0.4 + ratio*0.1, so menu moves from 0.5 down to 0.4; at time 0.05 it is at 0.45.
		menu.transform.position = new Vector3(menu.transform.position.x, 0.4f + time/speedsec*0.1f, menu.transform.position.z);
		
		if(time < 0.000000001f)
		{
			time = speedsec;
			menu.SetActive(false);
		}
		
	}
}
