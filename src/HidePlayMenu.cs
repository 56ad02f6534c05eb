using UnityEngine;

/// <summary>
/// Fades out a panel over speedsec seconds. On the first frame of each run it hides all eleven
/// button textures at once. It then fades back from alpha 0.5 to 0 and slides menu from y 0.5 to
/// 0.6. When time reaches zero it deactivates itself and menu and resets time for the next
/// activation.
/// </summary>
public class HidePlayMenu : MonoBehaviour {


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
		// The 1e-7 margin makes this true only on the first frame, before any deltaTime is
		// subtracted from the start value of 0.1.
		if(time > speedsec-0.0000001f)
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
		
		// A single long frame can overshoot, e.g. deltaTime 0.15 gives time -0.05, which the clamp
		// below turns into 0.
		time-=Time.deltaTime;
		if(time < 0)
		{
			time = 0;
			gameObject.SetActive(false);
		}

		
		kolor.a = ((time/speedsec))*0.5f;
		back.color = kolor;
		 
		// y = 0.6 - ratio*0.1, so menu ends at 0.6 when time is 0.
		menu.transform.position = new Vector3(menu.transform.position.x, 0.6f - time/speedsec*0.1f, menu.transform.position.z);
		
	
		
		if(time < 0.000000001f)
		{
			time = speedsec;
			menu.SetActive(false);
		}
		
	}
}
