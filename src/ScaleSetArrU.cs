using UnityEngine;

/// <summary>
/// Places the up arrow, in millimetres when a DPI is known and in screen fractions otherwise.
/// </summary>
public class ScaleSetArrU : MonoBehaviour {
	
	public GameObject DPI;

	void Start () {
		if(DPI.activeSelf){
			// Pixels per millimetre. The arrow's x matches the down arrow's.
			float cm = DPI.transform.localScale.z/25.4f;
			float s2 = DPI.transform.position.x;
			this.gameObject.guiTexture.pixelInset = new Rect(cm*(-13),cm*(14),s2,s2); 
		}
		else{
			float Width = DPI.transform.localScale.x;
			float Height = DPI.transform.localScale.y;
			float s2 = DPI.transform.position.x;
			// The fallback y adds Width/8 on top of 2/27 of the height.
			this.gameObject.guiTexture.pixelInset = new Rect(((Width/26.6f)+Width/8)*(-1),Height/27f*2f+Width/8,s2,s2); 
		}
    }
}
