/*
 * Fades the gray back from alpha 0.5 to 0 and slides menu from y 0.5 to 0.6 over speedsec seconds.
 * It hides butt on the first frame and deactivates itself and menu at the end.
 */
using UnityEngine;

public class HideFirstPlay : MonoBehaviour {

	
	public GUITexture back;

	public GUITexture butt;
	
	public GameObject menu;

	private float time;
	private float speedsec = 0.1f;
	private Color kolor;

	// Use this for initialization
	void Start () 
	{
		time = speedsec;
		kolor = Color.gray;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// This margin is 0.0001, wider than in the other fades, but it still holds only before the
		// first frame's deltaTime is subtracted.
		if(time > speedsec-0.0001f)
		{
			butt.gameObject.SetActive(false);
		}
		
		time-=Time.deltaTime;
		if(time < 0)
		{
			time = 0;
			gameObject.SetActive(false);
		}

		
		kolor.a = ((time/speedsec))*0.5f;
		back.color = kolor;
		menu.transform.position = new Vector3(menu.transform.position.x, 0.6f - time/speedsec*0.1f, menu.transform.position.z);
		
		if(time < 0.000000001f)
		{
			time = speedsec;
			menu.SetActive(false);
		}

	}
}
