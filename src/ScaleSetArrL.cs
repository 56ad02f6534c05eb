/*
 * Positions this arrow's pixel inset once at start: 2 mm right and 3 mm up when the DPI object is
 * active, else from screen fractions.
 */
using UnityEngine;

public class ScaleSetArrL : MonoBehaviour {
	
	public GameObject DPI;

	void Start () {
		// An inactive DPI object marks that no usable DPI was found, as ScreenDPI signals by
		// switching itself off.
		if(DPI.activeSelf){
			// Pixels per millimetre. size is the button size from ScreenDPI.
			float mm = DPI.transform.localScale.z/25.4f;
			float size = DPI.transform.position.x;
			this.gameObject.guiTexture.pixelInset = new Rect(mm*(2),mm*(3),size,size);
		}
		else{
			float Width = DPI.transform.localScale.x;
			float Height = DPI.transform.localScale.y;
			float size = DPI.transform.position.x;
			// Example: 1280 by 800 gives (32, 50).
			this.gameObject.guiTexture.pixelInset = new Rect(Width/40f,Height/(160f/10),size,size); 
		}
    }
}
