/*
 * Positions this arrow 14 mm right and 3 mm up from its anchor when a DPI is known. Otherwise x is
 * 7/40 of screen width and y a sixteenth of height.
 */
using UnityEngine;

public class ScaleSetArrR : MonoBehaviour {
	
	public GameObject DPI;

	void Start () {
		if(DPI.activeSelf){
			float mm = DPI.transform.localScale.z/25.4f;
			float size = DPI.transform.position.x;
			this.gameObject.guiTexture.pixelInset = new Rect(mm*(14),mm*(3),size,size); 
		}
		else{
			float Width = DPI.transform.localScale.x;
			float Height = DPI.transform.localScale.y;
			float size = DPI.transform.position.x;
			// Example: a width of 1280 gives x = 224.
			this.gameObject.guiTexture.pixelInset = new Rect(Width*7f/40f,Height/(160f/10),size,size); 
		}
    }
}
