/*
 * Over 0.1 seconds, fades the pause button to half alpha and slides it from x=-0.05 to 0, then
 * disables itself and resets its timer. On the first frame of each run it swaps in the new texture
 * and narrows the button's pixel inset.
 */
using UnityEngine;

public class ShowPauseButton : MonoBehaviour {
	
	public GameObject scale;
	public GameObject butt;
	public Texture  tex;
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
		
		// Time is within a hair of speedsec only on the first frame after Start or a reset, so
		// this block runs once per showing.
		if(time>speedsec-0.000001f)
		{
			butt.guiTexture.texture=tex;
			// The width shrinks by the x position of the scale object, and it shrinks again on
			// every replay.
			butt.guiTexture.pixelInset=new Rect(butt.guiTexture.pixelInset.x,butt.guiTexture.pixelInset.y,butt.guiTexture.pixelInset.width-scale.transform.position.x,butt.guiTexture.pixelInset.height);
		}
		
		time-=Time.deltaTime;
		
		
		if(time<0.0f)
		{
			time=0;
			gameObject.SetActive(false);
		}
		kolor.a=(1f-time/speedsec)*0.5f;
		butt.guiTexture.color=kolor;
		// x is -0.05 at the start and 0 when time reaches 0, e.g. -0.025 halfway.
		butt.transform.position=new Vector3(0f-time/speedsec*0.05f,butt.transform.position.y,butt.transform.position.z);
		if(time<0.000000001f)
		{
			time=speedsec;
		}
	}
}
