/*
 * Places this arrow 13 mm left and 14 mm up, in the same column as the -13 mm down arrow; the
 * fallback adds one eighth of width to the height offset.
 */
using UnityEngine;

public class ScaleSetArrU : MonoBehaviour {
	
	public GameObject DPI;

	void Start () {
		if(DPI.activeSelf){
			float mm = DPI.transform.localScale.z/25.4f;
			float size = DPI.transform.position.x;
			this.gameObject.guiTexture.pixelInset = new Rect(mm*(-13),mm*(14),size,size); 
		}
		else{
			float Width = DPI.transform.localScale.x;
			float Height = DPI.transform.localScale.y;
			float size = DPI.transform.position.x;
			// Example: 1280 by 800 gives x = -208.1 and y = 59.3 + 160 = 219.3.
			this.gameObject.guiTexture.pixelInset = new Rect(((Width/26.6f)+Width/8)*(-1),Height/27f*2f+Width/8,size,size); 
		}
    }
}
