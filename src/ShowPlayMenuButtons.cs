/*
 * On its first Update, shows one button from each of five pairs, chosen by whether the matching
 * marker object is active. It then shows butt6 and disables itself. Unlike the animated menus, it
 * hides nothing first, so a button that is already on stays on.
 */
using UnityEngine;

public class ShowPlayMenuButtons : MonoBehaviour {
	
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
	
	
	public GameObject unlEasy;
	public GameObject unlMedium;
	public GameObject unlHard;
	public GameObject unlExtreme;
	public GameObject unlInsane;
	
	
	
	// Update is called once per frame
	
	void Update(){
		// For example, an inactive unlEasy turns butt1L on and leaves butt1 untouched.
		if(unlEasy.activeSelf){
			butt1.SetActive(true);
		}
		else{
			
			butt1L.SetActive(true);
		}
		
		if(unlMedium.activeSelf){
			butt2.SetActive(true);
		}
		else{
			
			butt2L.SetActive(true);
		}
		
		if(unlHard.activeSelf){
			butt3.SetActive(true);
		}
		else{
			
			butt3L.SetActive(true);
		}
		
		if(unlExtreme.activeSelf){
			butt4.SetActive(true);
		}
		else{
			
			butt4L.SetActive(true);
		}
		
		if(unlInsane.activeSelf){
			butt5.SetActive(true);
		}
		else{
			
			butt5L.SetActive(true);
		}
		
		butt6.SetActive(true);
		// Disabling itself at the end limits each activation to a single pass.
		gameObject.SetActive(false);
	}
}
