/*
 * Stores a factor in this object's x position: screenDPI's y scale times 0.9 over 64, truncated,
 * so 800 gives 11.
 */
using UnityEngine;

public class ScaleButtons : MonoBehaviour {

	public GameObject screenDPI;

	void Start () {
		this.transform.position = new Vector3((int)(screenDPI.transform.localScale.y*0.9f/64),0,0); 
	}
}
