/*
 * Mirrors the forward play-menu script but lowers the menu from y=0.6 to 0.5 while the backdrop
 * fades in over 0.1 seconds. When the countdown ends it hides all twelve buttons and then shows
 * one of each of five pairs according to the marker objects, plus butt6. It then disables itself
 * and resets its timer.
 */
using UnityEngine;

public class ShowPlayMenu_Back : MonoBehaviour {
	
	public GUITexture back;
	public GUITexture butt1;
	public GUITexture butt2;
	public GUITexture butt3;
	public GUITexture butt4;
	public GUITexture butt5;
	public GUITexture butt6;
	public GUITexture butt1L;
	public GUITexture butt2L;
	public GUITexture butt3L;
	public GUITexture butt4L;
	public GUITexture butt5L;
	
	public GameObject menu;
	/// <summary>
	/// Only activeSelf is read from these markers; an active one picks buttN, an inactive one picks
	/// buttNL.
	/// </summary>
	public GameObject unlEasy;
	public GameObject unlMedium;
	public GameObject unlHard;
	public GameObject unlExpert;
	public GameObject unlInsane;
	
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
			// Clearing all buttons first guarantees that exactly one button of each pair is
			// visible afterwards.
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
			
			if(unlEasy.activeSelf){
				butt1.gameObject.SetActive(true);
			}
			else{	
				butt1L.gameObject.SetActive(true);
			}
			
			if(unlMedium.activeSelf){
				butt2.gameObject.SetActive(true);
			}
			else{	
				butt2L.gameObject.SetActive(true);
			}
			
			if(unlHard.activeSelf){
				butt3.gameObject.SetActive(true);
			}
			else{	
				butt3L.gameObject.SetActive(true);
			}
			
			if(unlExpert.activeSelf){
				butt4.gameObject.SetActive(true);
			}
			else{	
				butt4L.gameObject.SetActive(true);			
			}
			
			if(unlInsane.activeSelf){
				butt5.gameObject.SetActive(true);
			}
			else{	
				butt5L.gameObject.SetActive(true);	
			}
			
		
			
			
			// butt6 is shown regardless of any marker.
			butt6.gameObject.SetActive(true);
		}
		kolor.a=(1f-time/speedsec)*0.5f;
		back.color=kolor;
		// Here the offset is added, so y falls from 0.6 to 0.5; at half time it is 0.55.
		menu.transform.position=new Vector3(menu.transform.position.x,0.5f+time/speedsec*0.10f,menu.transform.position.z);
		if(time<0.000000001f)
		{
			// Resetting lets a later re-enable replay the animation, since Start will not run
			// again.
			time=speedsec;
		}
	}
}
