using UnityEngine;

public class ShowSmooth : MonoBehaviour {
	
	public GameObject obj;
	
	
	
	float speedsec=0.1f;
	float time;
	Color kolor;
	// Use this for initialization
	void Start () {
		time=speedsec;
		kolor=Color.gray;
	}
	
	// Update is called once per frame
	void Update () {
		
		time-=Time.deltaTime;
		if(time<0)
		{
			time=0;
		}
		// Fades obj in to a maximum alpha of 0.375, not 0.5.
		kolor.a=(1f-time/speedsec)*0.375f;
		obj.guiTexture.color=kolor;
		if(time<0.0000001f)
		{
			time=speedsec;
			gameObject.SetActive(false);
		}
	}
}
