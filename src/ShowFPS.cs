/*
 * Shows frames per second averaged over ten frames: ten frames totalling 0.2 seconds make the text
 * read 50 FPS.
 */
using UnityEngine;

public class ShowFPS : MonoBehaviour {
	int fps;
	int i;
	float t;
	void Start () {
		i=0;
		t=0;
	}
	
	void Update () {
		if(i==9){
			t+=Time.deltaTime;
			fps = (int)(1/t*10);
			this.gameObject.guiText.text = fps.ToString()+" FPS";
			i=0;
			t=0;
		}
		else{
			t+=Time.deltaTime;
			i++;
		}
	}
}
