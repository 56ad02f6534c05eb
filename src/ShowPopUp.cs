/*
 * Over 0.1 seconds, fades in the backdrop and raises the popup from y=0.4 to 0.5. On the last
 * frame it enables the button, sets the time scale to zero, resets its timer and disables itself.
 */
using UnityEngine;

public class ShowPopUp : MonoBehaviour {
	
	public GUITexture back;
	public GameObject menu;
	public GameObject button;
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
			menu.SetActive(true);
		}
		time-=Time.deltaTime;
		if(time<0)
		{
			time=0;
			gameObject.SetActive(false);
		}
		kolor.a=(1f-time/speedsec)*0.5f;
		back.color=kolor;
		menu.transform.position=new Vector3(menu.transform.position.x,0.5f-time/speedsec*0.10f,menu.transform.position.z);
		if(time<0.000000001f)
		{
			time=speedsec;
			button.SetActive(true);
			// The time scale is set to zero only after the countdown, because it would stop
			// Time.deltaTime and freeze the fade.
			Time.timeScale=0;
			
		}
	}
}
