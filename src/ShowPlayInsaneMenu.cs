/*
 * Over 0.1 seconds, fades in the backdrop and four score images, the scores in a red-only tint, as
 * the menu rises into place. It then shows the button, disables itself and resets its timer.
 */
using UnityEngine;

public class ShowPlayInsaneMenu : MonoBehaviour {
	
	public GUITexture back;
	public GUITexture butt1;
	public GUITexture score1;
	public GUITexture score2;
	public GUITexture score3;
	public GUITexture score4;
	public GameObject menu;
	float speedsec=0.1f;
	float time;
	Color kolor;
	Color kolorNo;
	// Use this for initialization
	void Start () {
		time=speedsec;
		kolor=Color.gray;
		// The three-argument constructor sets alpha to 1, but the alpha is overwritten every frame
		// below.
		kolorNo=new Color(0.2734375f,0,0);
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
		}
		// Both alphas rise from 0 to 0.5; at time 0.025 they are (1-0.25)*0.5 = 0.375.
		kolor.a=(1f-time/speedsec)*0.5f;
		kolorNo.a=(1f-time/speedsec)*0.5f;
		back.color=kolor;
		score1.color=kolorNo;
		score2.color=kolorNo;
		score3.color=kolorNo;
		score4.color=kolorNo;
		menu.transform.position=new Vector3(menu.transform.position.x,0.5f-time/speedsec*0.10f,menu.transform.position.z);
		if(time<0.000000001f)
		{
			time=speedsec;
		}
	}
}
