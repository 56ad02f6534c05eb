/*
 * Fades back from alpha 0.5 to 0 and slides menu from y 0.5 down to 0.4 over speedsec seconds.
 * There is no first-frame button hiding. At the end it shows showPlayMenuButtons again and hides
 * menu and itself.
 */
using UnityEngine;

public class HidePlayDifficultyLockedMenu : MonoBehaviour {

	
	public GUITexture back;
	public GameObject menu;
	public GameObject showPlayMenuButtons;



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
		time-=Time.deltaTime;
		if(time < 0)
		{
			time = 0;
			gameObject.SetActive(false);
		}

		
		kolor.a = ((time/speedsec))*0.5f;
		back.color = kolor;
		menu.transform.position = new Vector3(menu.transform.position.x, 0.4f + time/speedsec*0.1f, menu.transform.position.z);
		
		if(time < 0.000000001f)
		{
			time = speedsec;
			showPlayMenuButtons.SetActive(true);
			menu.SetActive(false);
		}

	}
}
