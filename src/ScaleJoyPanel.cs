/*
 * Uses the rounding of ScaleCursor with factors 1.5 and 27: a z of 320 gives d 204, and a y of
 * 1920 gives d 306.
 */
using UnityEngine;

public class ScaleJoyPanel : MonoBehaviour {
 
	public GameObject DPI;
 
	void Start () {
		int d;
		if (DPI.activeSelf == true) {
			int c;
			c = (int) (DPI.transform.localScale.z/2.54f*1.5f);
			d = c/17;
			d++;
			d*=17;
		} else {
			d = (int) (DPI.transform.localScale.y/4/27);
			d++;
			d*=17;
		}
		gameObject.guiTexture.pixelInset = new Rect (0,0, d, d);
		gameObject.transform.position = new Vector2 (d/-2f/Screen.width,d/-2f/Screen.height);
	}
}
