/*
 * Over 0.1 seconds, activates the menu, fades in the backdrop and raises the menu from y=0.4 to
 * 0.5. It then resets its timer, shows butt1 and disables itself.
 */
using UnityEngine;

public class ShowSteeringMenu : MonoBehaviour {
	
	public GUITexture back;
	public GameObject menu;
	public GameObject butt1;
	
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
		
		
		if(time<0.0f)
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
			// butt1 appears only after the animation has completed.
			butt1.SetActive(true);
		}
	}
}
