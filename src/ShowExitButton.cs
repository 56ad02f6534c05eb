/*
 * Fades a button in over 0.1 seconds while sliding it from x -0.05 to 0, after swapping its
 * texture and narrowing its pixel inset by the x position of scale.
 */
using UnityEngine;

public class ShowExitButton : MonoBehaviour {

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
		// Only the first frame of a run sees time equal to speedsec, so the texture and width
		// change happen once per activation.
		if(time > speedsec - 0.000001f){
			butt.guiTexture.texture = tex;
			butt.guiTexture.pixelInset = new Rect(butt.guiTexture.pixelInset.x, butt.guiTexture.pixelInset.y, butt.guiTexture.pixelInset.width-scale.transform.position.x, butt.guiTexture.pixelInset.height); 
		}
		time -= Time.deltaTime;
		if(time < 0){
			time = 0;
			this.gameObject.SetActive(false);
		}
		kolor.a = (1 - time/speedsec) * 0.5f;
		butt.guiTexture.color = kolor;
		butt.transform.position = new Vector3(0 - (time / speedsec) * 0.05f, butt.transform.position.y, butt.transform.position.z);
		// Restoring time to speedsec lets a later activation play the fade again.
		if(time < 0.000000001f){
			time = speedsec;
		}
	}
}
