using UnityEngine;

/// <summary>
/// Medium level spawner: Easy's seven obstacle kinds, a shorter gap and spin on half of them.
/// </summary>
public class PlayMedium : MonoBehaviour {
	
	public GameObject obst1; // prefab of an obstacle
	public GameObject obst2; // prefab of an obstacle
	public GameObject obst3; // prefab of an obstacle
	public GameObject obst4; // prefab of an obstacle
	public GameObject obst5; // prefab of an obstacle
	public GameObject obst6; // prefab of an obstacle
	public GameObject obst7; // prefab of an obstacle
	public GameObject velocity; // info about the speed of an obstacle (vector is hidden in the position of the object)
	public GameObject speedUp;
	public GameObject prepare;
	
	private GameObject clone; // what new objects are equal to
	private GameObject field; // area for spawning new objects
	
	private float time; // time passing since the last spawn
	private float distanceObst; // distance between two static obstacles
	private float k; //result of rand
	private float change;
	private int l;
	private Vector3 bottom;
	
	
	// Use this for initialization
	void Start () {
		// Shorter gap than Easy's 40, so obstacles arrive more often at equal speed.
		distanceObst=35;
		bottom=new Vector3(0,-50,0);
	}
	
	void Update () {
		if (prepare.activeSelf){
			// Position x of velocity is set to 20 and local scale x to 0.2 for this level; y keeps
			// the current speed.
			velocity.transform.position = new Vector2(20, velocity.transform.position.y);
			velocity.transform.localScale = new Vector2(0.2f, velocity.transform.localScale.y);
			velocity.SetActive(true);
			speedUp.SetActive(true);
			time=0;
			
			prepare.SetActive(false);
		}
			
		time += Time.deltaTime;
		
		// Spawn interval is distance over speed; e.g. 35 / 20 gives one every 1.75 seconds.
		if(time > (distanceObst/(velocity.transform.position.y))){
			
			// create random number between 0 and 7.
			// select a case using this number
			k = Random.value * 7;
			if(k > 6){
				clone = Instantiate(obst1, bottom, obst1.transform.rotation) as GameObject;
			}
			else if(k > 5){
				clone = Instantiate(obst2, bottom, obst2.transform.rotation) as GameObject;
			}
			else if(k > 4){
				clone = Instantiate(obst3, bottom, obst3.transform.rotation) as GameObject;
			}
			else if(k > 3){
				clone = Instantiate(obst4, bottom, obst4.transform.rotation) as GameObject;
			}
			else if(k > 2){
				clone = Instantiate(obst5, bottom, obst5.transform.rotation) as GameObject;
			}
			else if(k > 1){
				clone = Instantiate(obst6, bottom, obst6.transform.rotation) as GameObject;
			}
			else {
				clone = Instantiate(obst7, bottom, obst7.transform.rotation) as GameObject;
			}
			
			// Random roll so repeated kinds look different.
			clone.transform.Rotate(0, 0 ,Random.value*360);
			
			clone.rigidbody.velocity = Vector3.up * velocity.transform.position.y;
			// Half of the obstacles spin, half each way, at 1 to 3.5.
			if(Random.value > 0.5f){
				if(Random.value>0.5f){
					clone.rigidbody.angularVelocity = new Vector2(0, Random.value*2.5f+1);
				}
				else{
					clone.rigidbody.angularVelocity = new Vector2(0, -1*(Random.value*2.5f+1));
				}
			}
			// The overshoot is carried into the next interval to keep spacing even.
			time -= (distanceObst/(velocity.transform.position.y));   // keeps time passing since the last spawn
		}
		
		
		
	}
}
