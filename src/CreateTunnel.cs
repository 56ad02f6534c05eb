/*
 * Spawns a rising tunnel of rings. Start places rings at y -50, -35 and -20, each moving up at 5.
 * Update then spawns a ring at the bottom every distanceRings divided by the speed in velObj's y
 * position: a speed of 5 gives one ring every 3 seconds, which keeps them 15 units apart.
 */
using UnityEngine;

public class CreateTunnel : MonoBehaviour {
 
	public GameObject ringThin;
 
	public GameObject ringFlat;
 
	public GameObject velObj;
 
	public GameObject speedUp;
 
	private GameObject clone;
	private float time;
	private float distanceRings;
	private float velocity;
	private Vector3 bottom;
 
	void Start () {
		distanceRings = 15;
		velocity = 5;
		time = 0;
		bottom = new Vector3 (0, -50, 0);
		for (float i = bottom.y; i<-5; i+=distanceRings) {
			clone = Instantiate (ringFlat, Vector3.up * i, ringFlat.transform.rotation) as GameObject;
			clone.rigidbody.velocity = Vector3.up * velocity;
		}
	}
 
	void Update () {
		time = time + Time.deltaTime;
		if (time > distanceRings / velObj.transform.position.y) {
			clone=Instantiate (ringFlat, bottom, ringFlat.transform.rotation) as GameObject;
			clone.rigidbody.velocity=Vector3.up*velObj.transform.position.y;
			// Subtracting the interval instead of zeroing keeps the leftover time, so the spacing
			// does not drift.
			time-=distanceRings/velObj.transform.position.y;
		}
	}
}
