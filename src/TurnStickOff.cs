using UnityEngine;

public class TurnStickOff : MonoBehaviour {

	float time;
	// Use this for initialization
	void Start () {
		time = 0.2f;
	}
	
	// Update is called once per frame
	void Update () {
		time = time - Time.deltaTime;
		if(time<0) {
			// Reset so the next activation again waits a full 0.2 seconds.
			time = 0.2f;
			gameObject.SetActive(false);
		}
	}
}
