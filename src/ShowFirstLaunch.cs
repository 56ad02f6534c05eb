/*
 * Over 0.1 seconds, fades a gray backdrop to half alpha and raises the menu from y=0.4 to 0.5. On
 * the last frame it disables itself, resets its timer so a later re-enable replays the effect, and
 * shows the OK button.
 */
using UnityEngine;

public class ShowFirstLaunch : MonoBehaviour {
	
	public GUITexture back;
	public GameObject menu;
	public GameObject buttonOk;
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
		// Alpha rises from 0 to 0.5 as time drains; at time 0.05 it is (1-0.5)*0.5 = 0.25.
		kolor.a=(1f-time/speedsec)*0.5f;
		back.color=kolor;
		menu.transform.position=new Vector3(menu.transform.position.x,0.5f-time/speedsec*0.10f,menu.transform.position.z);
		if(time<0.000000001f)
		{
			time=speedsec;
			buttonOk.SetActive(true);
			
		}
	}
}
