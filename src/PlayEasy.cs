using UnityEngine;

/// <summary>
/// Easy level spawner: seven obstacle kinds, no spin, largest gap between obstacles.
/// </summary>
public class PlayEasy : MonoBehaviour {
	
	public GameObject obst1; // prefab of an obstacle
	public GameObject obst2; // prefab of an obstacle
	public GameObject obst3; // prefab of an obstacle
	public GameObject obst4; // prefab of an obstacle
	public GameObject obst5; // prefab of an obstacle
	public GameObject obst6; // prefab of an obstacle
	public GameObject obst7; // prefab of an obstacle
	/// <summary>
	/// Position x holds a level base value and y the obstacle speed used below.
	/// </summary>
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
		distanceObst=40;
		// Obstacles spawn 50 units below the origin and move upward.
		bottom=new Vector3(0,-50,0);
	}
	
	void Update () {
		// prepare is a one-shot signal that a new Easy game begins: set the level values and
		// restart the spawn timer.
		if (prepare.activeSelf){
			velocity.transform.position = new Vector2(15, velocity.transform.position.y);
			velocity.transform.localScale = new Vector2(0.25f, velocity.transform.localScale.y);
			velocity.SetActive(true);
			speedUp.SetActive(true);
			time=0;

			prepare.SetActive(false);
		}
			
		time += Time.deltaTime;
		
		// Spawn interval is distance divided by speed; e.g. 40 / 20 gives one obstacle every 2
		// seconds, shorter as speed rises.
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
			
			// Random roll about z so repeated kinds still look different.
			clone.transform.Rotate(0, 0 ,Random.value*360);
			
			clone.rigidbody.velocity = Vector3.up * velocity.transform.position.y;
			
			// Subtracting the interval rather than zeroing keeps the leftover time, so spacing
			// stays even under uneven frame times.
			time -= (distanceObst/(velocity.transform.position.y));   // keeps time passing since the last spawn
		}
		
		
		
	}
}
