/*
 * Over about 0.1 seconds, hides butt1 at once, fades the background from alpha 0.5 to 0 and lowers
 * the menu's y from 0.5 to 0.4, then disables itself and the menu and refills the timer so a later
 * enable replays it.
 */
using UnityEngine;

public class HideSteeringMenu_Back : MonoBehaviour {
	
	public GUITexture back;
	public GameObject menu,butt1;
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
		if(time>speedsec-0.000001f)
		{
			butt1.SetActive(false);
		}
		time-=Time.deltaTime;
		if(time<0)
		{
			time=0;
			this.gameObject.SetActive(false);
		}
		
		kolor.a=time/speedsec*0.5f;
		back.color=kolor;

		menu.transform.position = new Vector3(menu.transform.position.x, 0.4f + time/speedsec*0.1f, menu.transform.position.z);

		if(time<0.000000001f)
		{
			time=speedsec;
			menu.SetActive(false);
		}
	}
}
