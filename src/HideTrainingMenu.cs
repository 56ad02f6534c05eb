/*
 * Over about 0.1 seconds, fades the background and all four buttons together from gray alpha 0.5
 * to 0 and raises the menu's y from 0.5 to 0.6. When the countdown ends it disables itself, the
 * buttons and the menu, and refills the timer so the next enable replays the animation.
 */
using UnityEngine;

public class HideTrainingMenu : MonoBehaviour {
	
	public GUITexture back;
	public GUITexture butt1,butt2,butt3,butt4;
	public GameObject menu;
	private float speedsec=0.1f;
	private float time;
	private Color kolor;

	void Start () 
	{
		time=speedsec;
		kolor=Color.gray;
	}
	void Update () 
	{
		time-=Time.deltaTime;
		if(time<0)
		{
			time=0;
			this.gameObject.SetActive(false);
		}
		
		kolor.a=time/speedsec*0.5f;
		back.color=kolor;
		butt1.color=kolor;
		butt2.color=kolor;
		butt3.color=kolor;
		butt4.color=kolor;

		menu.transform.position = new Vector3(menu.transform.position.x, 0.6f - time/speedsec*0.1f, menu.transform.position.z);
		
		if(time<0.000000001f)
		{
			time=speedsec;
			butt1.gameObject.SetActive(false);
			butt2.gameObject.SetActive(false);
			butt3.gameObject.SetActive(false);
			butt4.gameObject.SetActive(false);
			menu.SetActive(false);
		}
	}
}
