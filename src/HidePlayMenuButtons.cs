/*
 * Hides the eleven button objects on its first Update after activation, then deactivates itself.
 * Each activation therefore acts only once.
 */
using UnityEngine;

public class HidePlayMenuButtons : MonoBehaviour {
	
	
	public GameObject butt1;
	public GameObject butt2;
	public GameObject butt3;
	public GameObject butt4;
	public GameObject butt5;
	public GameObject butt6;
	
	public GameObject butt1L;
	public GameObject butt2L;
	public GameObject butt3L;
	public GameObject butt4L;
	public GameObject butt5L;
	
	
	// Update is called once per frame
	void Update () 
	{	
		butt1.SetActive(false);
		butt2.SetActive(false);
		butt3.SetActive(false);
		butt4.SetActive(false);
		butt5.SetActive(false);
		butt6.SetActive(false);
		
		butt1L.SetActive(false);
		butt2L.SetActive(false);
		butt3L.SetActive(false);
		butt4L.SetActive(false);
		butt5L.SetActive(false);
		
		// Deactivating itself stops further Updates until something reactivates this object.
		gameObject.SetActive(false);
	}
}
