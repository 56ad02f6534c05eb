/*
 * Spawns obstacles at a rate tied to their speed, which is read from the velocity object's
 * position y. While prepare is active, the next frame resets the velocity object and the timer,
 * then switches prepare off. Each time the timer passes one interval, one of seventeen cases is
 * picked: twelve spawn a single prefab and five spawn a stacked pair. Every spawn moves upward
 * with a random rotation about z.
 */
using UnityEngine;

public class PlayExpert : MonoBehaviour {
	
	public GameObject obst1; // prefab of an obstacle
	public GameObject obst2; // prefab of an obstacle
	public GameObject obst3; // prefab of an obstacle
	public GameObject obst4; // prefab of an obstacle
	public GameObject obst6; // prefab of an obstacle
	public GameObject obstSmig2;
	public GameObject obstSmig3;
	public GameObject obstSzcz1;
	public GameObject obstSzcz2;
	public GameObject obstSzcz4;
	public GameObject obstKola1;
	public GameObject obstKola2;
	public GameObject velocity; // info about the speed of an obstacle (vector is hidden in the position of the object)
	public GameObject speedUp;
	public GameObject prepare;
	
	private GameObject clone; // what new objects are equal to
	/// <summary>
	/// Second obstacle of a pair; it is assigned only in the five paired cases.
	/// </summary>
	private GameObject clone2; // what new objects are equal to
	private GameObject field; // area for spawning new objects
	
	private float time; // time passing since the last spawn
	private float distanceObst; // distance between two static obstacles
	private float k; //result of rand
	private float change;
	private int l;
	private Vector3 bottom;
	
	// Use this for initialization
	void Start () {
		distanceObst=25;
		bottom=new Vector3(0,-50,0);
	}
	
	void Update () {
		if (prepare.activeSelf){
			velocity.transform.position = new Vector2(25, velocity.transform.position.y);
			velocity.transform.localScale = new Vector2(0.1f, velocity.transform.localScale.y);
			velocity.SetActive(true);
			speedUp.SetActive(true);
			time=0;
			
			prepare.SetActive(false);
		}
		
		time += Time.deltaTime;
		
		// The interval is distanceObst divided by speed: with 25 and a speed of 10, a spawn comes
		// every 2.5 s. A speed of 0 gives an infinite interval, so nothing spawns.
		if(time > (distanceObst/(velocity.transform.position.y))){
			
			// create random number between 0 and 17.
			// select a case using this number
			// 17 cases
			k = Random.value * 17;
			// Random.value lies in [0,1], so k spans 0 to 17. Each branch covers a width of 1,
			// which gives every case about a 1 in 17 chance; e.g. k = 3.6 falls through to case
			// 13.
			if(k > 17-1){ //0
				clone = Instantiate(obst1, bottom, obst1.transform.rotation) as GameObject;
			}
			else if(k > 17-2){ //1
				clone = Instantiate(obst2, bottom, obst2.transform.rotation) as GameObject;
			}
			else if(k > 17-3){ //2
				clone = Instantiate(obst3, bottom, obst3.transform.rotation) as GameObject;
			}
			else if(k > 17-4){ //3
				clone = Instantiate(obst4, bottom, obst4.transform.rotation) as GameObject;
			}
			else if(k > 17-5){ //4
				clone = Instantiate(obst6, bottom, obst6.transform.rotation) as GameObject;
			}
			else if(k > 17-6){ //5
				clone = Instantiate(obstSmig2, bottom, obstSmig2.transform.rotation) as GameObject;
			}
			else if(k > 17-7){ //6
				clone = Instantiate(obstSmig3, bottom, obstSmig3.transform.rotation) as GameObject;
			}
			else if(k > 17-8){ //7
				clone = Instantiate(obstSzcz1, bottom, obstSzcz1.transform.rotation) as GameObject;
			}
			else if(k > 17-9){ //8
				clone = Instantiate(obstSzcz2, bottom, obstSzcz2.transform.rotation) as GameObject;
			}
			else if(k > 17-10){ //9
				clone = Instantiate(obstSzcz4, bottom, obstSzcz4.transform.rotation) as GameObject;
			}
			else if(k > 17-11){ //10
				clone = Instantiate(obstKola2, bottom, obstKola2.transform.rotation) as GameObject;
			}
			else if(k > 17-12){ //11
				clone = Instantiate(obstKola1, bottom, obstKola1.transform.rotation) as GameObject;
			}
			else if(k > 17-13){ //12
				clone = Instantiate(obstSzcz4, bottom, obstSzcz4.transform.rotation) as GameObject;
				// The partner starts 0.5 units lower, at y -50.5.
				clone2 = Instantiate(obstKola2, bottom+Vector3.down*0.5f, obstKola2.transform.rotation) as GameObject;

			}
			else if(k > 17-14){ //13
				clone = Instantiate(obstSmig2, bottom, obstSmig2.transform.rotation) as GameObject;
				clone2 = Instantiate(obstSmig2, bottom+Vector3.down*0.5f, obstSmig2.transform.rotation) as GameObject;

			}
			else if(k > 17-15){ //14
				clone = Instantiate(obstSmig3, bottom, obstSmig3.transform.rotation) as GameObject;
				clone2 = Instantiate(obstSmig3, bottom+Vector3.down*0.5f, obstSmig3.transform.rotation) as GameObject;

			}
			else if(k > 17-16){ //15
				clone = Instantiate(obstSzcz1, bottom, obstSzcz1.transform.rotation) as GameObject;
				clone2 = Instantiate(obstKola2, bottom+Vector3.down*0.5f, obstKola2.transform.rotation) as GameObject;

			}
			else {
				clone = Instantiate(obstSzcz2, bottom, obstSzcz2.transform.rotation) as GameObject;
				clone2 = Instantiate(obstKola2, bottom+Vector3.down*0.5f, obstKola2.transform.rotation) as GameObject;

			}
			
			clone.transform.Rotate(0, 0 ,Random.value*360);
			
			clone.rigidbody.velocity = Vector3.up * velocity.transform.position.y;
			// About 60% of spawns get a spin of 1.5 to 4.5 about the y axis, with the sign chosen
			// at even odds; the rest are left as instantiated.
			if(Random.value > 0.4f){
				if(Random.value>0.5f){
					clone.rigidbody.angularVelocity = new Vector2(0, Random.value*3+1.5f);
				}
				else{
					clone.rigidbody.angularVelocity = new Vector2(0, -1*(Random.value*3+1.5f));
				}
			}
			// k at or below 5 is exactly the range of paired cases 12 to 16, so clone2 was
			// assigned during this spawn.
			if(k <= 17-12){
				clone2.tag = "Obstacle2";
				clone2.transform.Rotate(0, 0 ,Random.value*360);
				clone2.rigidbody.velocity = Vector3.up * velocity.transform.position.y;
				// The partner spins opposite to the first obstacle, taking the negation of its
				// angular velocity.
				clone2.rigidbody.angularVelocity = clone.rigidbody.angularVelocity*-1;
			}
			// Subtracting the interval, rather than zeroing the timer, keeps the leftover time so
			// spawns stay evenly spaced across uneven frames; at most one spawn happens per frame.
			time -= (distanceObst/(velocity.transform.position.y));   // keeps time passing since the last spawn
		}
		
		
		
	}
}
