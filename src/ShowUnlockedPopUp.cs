/*
 * Slides this GUI texture up from below over 0.2 seconds, holds it for 5 seconds, then slides it
 * down over 0.2 seconds. Afterwards it resets its state and disables itself.
 */
using UnityEngine;

public class ShowUnlockedPopUp : MonoBehaviour {
	
	float time;
	float height;
	Rect pixIn;
	bool set;

	// Use this for initialization
	void Start () {
		time=0;
		set=false;
		pixIn=gameObject.guiTexture.pixelInset;
		height=gameObject.guiTexture.pixelInset.height;
	}
	
	// Update is called once per frame
	void Update () {
		if(time<0.2f){
			// y goes from -height to 0; with height 100 and time 0.1 it is -50.
			pixIn.y=height*((time/0.2f)-1);
			gameObject.guiTexture.pixelInset=pixIn;
		}
		else if(set==false){
			pixIn.y=0;
			gameObject.guiTexture.pixelInset=pixIn;
			set=true;
		}
		else if(time>5.2f){
			// With height 100 and time 5.3, y is -50.
			pixIn.y=((int)height)*((time-5.2f)/0.2f)*-1;
			gameObject.guiTexture.pixelInset=pixIn;
		}
		if(time>5.4f){
			time=0;
			set=false;
			// The height is re-read from the current inset before the next showing.
			height=gameObject.guiTexture.pixelInset.height;
			gameObject.SetActive(false);
		}
		time+=Time.deltaTime;
	}
}
