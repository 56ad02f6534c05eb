/*
 * Fades out the gray back and slides menu from y 0.5 to 0.6 over speedsec seconds, hiding buttonOk
 * on the first frame. At the end it shows showPlayMenuButtons, hides menu, and persists a "First
 * Launch" value of 1.
 */
using UnityEngine;

public class HideFirstLaunch : MonoBehaviour {


	public GUITexture back;
	public GameObject menu;
	
	public GameObject buttonOk;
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
		if(time > speedsec-0.00001f)
		{
			buttonOk.SetActive(false);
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
			showPlayMenuButtons.SetActive(true);
			menu.SetActive(false);
            // Written only after the fade completes; Save writes the preferences to disk at once.
            PlayerPrefs.SetInt("First Launch", 1);
            PlayerPrefs.Save();
        }
		
	}
}
