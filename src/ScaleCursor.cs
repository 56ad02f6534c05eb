/*
 * Sizes the cursor as a square of d pixels, rounded up to a multiple of 17 from DPI's scale, and
 * centres it on the viewport origin.
 */
using UnityEngine;

public class ScaleCursor : MonoBehaviour {
 
	public GameObject DPI;
 
	void Start () {
		int d;
		if (DPI.activeSelf == true) {
			int c;
			c = (int) (DPI.transform.localScale.z/2.54f);
			// A z of 320 gives 125, then 7, then 8, so d is 136; in the other branch a y of 1920
			// gives 14, so d is 255.
			d = c/17;
			d++;
			d*=17;
		} else {
			d = (int) (DPI.transform.localScale.y/4/34);
			d++;
			d*=17;
		}
		gameObject.guiTexture.pixelInset = new Rect (0,0, d, d);
		gameObject.transform.position = new Vector3 (d/-2f/Screen.width,d/-2f/Screen.height,0.5f);
	}
}
