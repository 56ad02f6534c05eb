/*
 * Over 0.1 seconds, fades the backdrop and four buttons in together while the menu descends from
 * y=0.6 to 0.5. It then disables itself and resets its timer.
 */
using UnityEngine;

public class ShowTrainingMenu_Back : MonoBehaviour {
	
	public GUITexture back;
	public GUITexture butt1;
	public GUITexture butt2;
	public GUITexture butt3;
	public GUITexture butt4;
	public GameObject menu;
	
	
	float speedsec=0.1f;
	float time;
	Color kolor;
	// Use this for initialization
	void Start () {
		time=speedsec;
		kolor=Color.gray;
	}
	
	// Update is called once per frame
	void Update () {
		
		if(menu.activeSelf==false)
		{
			// The buttons are switched on together with the menu, only when the menu was inactive.
			menu.SetActive(true);
			butt1.gameObject.SetActive(true);
			butt2.gameObject.SetActive(true);
			butt3.gameObject.SetActive(true);
			butt4.gameObject.SetActive(true);
		}
		
		time-=Time.deltaTime;
		
		
		if(time<0.0f)
		{
			time=0;
			gameObject.SetActive(false);
		}
		kolor.a=(1f-time/speedsec)*0.5f;
		back.color=kolor;
		butt1.color=kolor;
		butt2.color=kolor;
		butt3.color=kolor;
		butt4.color=kolor;
		// The offset is added here, so y is 0.6 at the start and 0.55 halfway.
		menu.transform.position=new Vector3(menu.transform.position.x,0.5f+time/speedsec*0.10f,menu.transform.position.z);
		if(time<0.000000001f)
		{
			time=speedsec;
		}
	}
}
