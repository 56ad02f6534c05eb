/*
 * Multiplies every field of this texture's pixel inset by the x position of scale, once at start;
 * a factor of 11 turns a 10-by-10 inset at (2, 3) into 110-by-110 at (22, 33).
 */
using UnityEngine;

public class ScaleGUI : MonoBehaviour {

	public GameObject scale;

	void Start () {
		this.gameObject.guiTexture.pixelInset = new Rect(scale.transform.position.x*this.gameObject.guiTexture.pixelInset.x, scale.transform.position.x*this.gameObject.guiTexture.pixelInset.y, scale.transform.position.x*this.gameObject.guiTexture.pixelInset.width, scale.transform.position.x*this.gameObject.guiTexture.pixelInset.height); 
	}
}
