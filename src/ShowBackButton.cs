/*
 * Fades a button in and slides it from x -0.05 to 0 over 0.1 seconds, after first swapping its
 * texture and widening its pixel inset by the x position of scale.
 */
using UnityEngine;

public class ShowBackButton : MonoBehaviour {

	public GameObject scale;
	public GameObject butt;
	public Texture tex;
	
	private float time;
	private Color kolor;
	private float speedsec = 0.1f;

	void Start () {
		time = speedsec;
		kolor = Color.gray;
	}

	void Update () {
		if(time > speedsec - 0.000001f){
			butt.guiTexture.texture = tex;
			// The widening is applied once per activation; ShowExitButton applies the opposite
			// width change.
			butt.guiTexture.pixelInset = new Rect(butt.guiTexture.pixelInset.x, butt.guiTexture.pixelInset.y, butt.guiTexture.pixelInset.width+scale.transform.position.x, butt.guiTexture.pixelInset.height); 
		}
		time -= Time.deltaTime;
		if(time < 0){
			time = 0;
			this.gameObject.SetActive(false);
		}
		// Alpha rises from 0 to 0.5 as time runs down.
		kolor.a = (1 - time/speedsec) * 0.5f;
		butt.guiTexture.color = kolor;
		butt.transform.position = new Vector3(0 - (time / speedsec) * 0.05f, butt.transform.position.y, butt.transform.position.z);
		if(time < 0.000000001f){
			time = speedsec;
		}
	}
}
