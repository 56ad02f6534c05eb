/*
 * Places this arrow 13 mm left of its anchor and 2 mm up when a DPI is known, otherwise at
 * fractions of screen size. Both cases give a square of the size stored in the DPI object's x
 * position.
 */
using UnityEngine;

public class ScaleSetArrD : MonoBehaviour {
	
	public GameObject DPI;

	void Start () {
		if(DPI.activeSelf){
			float mm = DPI.transform.localScale.z/25.4f;
			float size = DPI.transform.position.x;
			this.gameObject.guiTexture.pixelInset = new Rect(mm*(-13),mm*(2),size,size);
		}
		else{
			float Width = DPI.transform.localScale.x;
			float Height = DPI.transform.localScale.y;
			float size = DPI.transform.position.x;
			// Fallback example: 1280 by 800 gives x = -(48.1 + 160) = -208.1 and y = 25.
			this.gameObject.guiTexture.pixelInset = new Rect(((Width/26.6f)+Width/8)*(-1),Height/32f,size,size); 
		}
    }
}
