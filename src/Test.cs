using UnityEngine;

public class Test : MonoBehaviour {
	
	public GameObject aaa;
	
	// Update is called once per frame
	void Update () {
		
		// Shows the watched object's inset x and y, one value per line.
		gameObject.guiText.text=aaa.guiTexture.pixelInset.x.ToString()+"\n"+aaa.guiTexture.pixelInset.y.ToString()
		;
		
	}
}
