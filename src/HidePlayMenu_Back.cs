/*
 * Hides a menu over about 0.1 seconds. A countdown fades the background gray from alpha 0.5 to 0
 * and lowers the menu's y from 0.5 to 0.4. It then disables this object and the menu and refills
 * the timer for the next enable.
 */
using UnityEngine;

public class HidePlayMenu_Back : MonoBehaviour {
	
	public GUITexture back;
	public GUITexture butt1,butt2,butt3,butt4,butt5,butt6,butt1L,butt2L,butt3L,butt4L,butt5L;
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
		// This is true only on the first frame after enabling, while time still equals speedsec,
		// so the buttons vanish before the fade starts.
		if(time>speedsec-0.0000001f)
		{
			butt1.gameObject.SetActive(false);
			butt2.gameObject.SetActive(false);
			butt3.gameObject.SetActive(false);
			butt4.gameObject.SetActive(false);
			butt5.gameObject.SetActive(false);
			butt6.gameObject.SetActive(false);
			
			butt1L.gameObject.SetActive(false);
			butt2L.gameObject.SetActive(false);
			butt3L.gameObject.SetActive(false);
			butt4L.gameObject.SetActive(false);
			butt5L.gameObject.SetActive(false);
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
