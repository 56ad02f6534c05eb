/*
 * Scales the inset by s, scale's x position: s 2 and a 64×64 inset give x 4, y -132 and a size of
 * 128×128.
 */
using UnityEngine;

public class ScaleGUIBackButton : MonoBehaviour {
	public GameObject scale;
	void Start () {
		gameObject.guiTexture.pixelInset = new Rect(scale.transform.position.x*2, scale.transform.position.x*-2-scale.transform.position.x*gameObject.guiTexture.pixelInset.height,scale.transform.position.x*gameObject.guiTexture.pixelInset.width,scale.transform.position.x*gameObject.guiTexture.pixelInset.height);
	}
}
