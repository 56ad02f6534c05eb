using UnityEngine;

/// <summary>
/// Insane level spawner: the Hard obstacle set at a higher level setting, with gentler but more
/// frequent spin.
/// </summary>
public class PlayInsane : MonoBehaviour {
	
	public GameObject obst1; // prefab of an obstacle
	public GameObject obst2; // prefab of an obstacle
	public GameObject obst3; // prefab of an obstacle
	public GameObject obst4; // prefab of an obstacle
	public GameObject obst5; // prefab of an obstacle
	public GameObject obst6; // prefab of an obstacle
	public GameObject obst7; // prefab of an obstacle
	public GameObject obst8; // prefab of an obstacle
	public GameObject obst10; // prefab of an obstacle
	public GameObject obst11; // prefab of an obstacle
	public GameObject obst12; // prefab of an obstacle
	public GameObject obst13; // prefab of an obstacle
	public GameObject velocity; // info about the speed of an obstacle (vector is hidden in the position of the object)
	public GameObject speedUp;
	public GameObject prepare;
	
	private GameObject clone; // what new objects are equal to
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
		// Same gap as Hard; the level differs in its velocity settings and spin.
		distanceObst=35;
		bottom=new Vector3(0,-50,0);
	}
	
	void Update () {
		if (prepare.activeSelf){
			// Position x of velocity is set to 50, the highest of any level, with local scale x
			// 0.1; y keeps the current speed.
			velocity.transform.position = new Vector2(50, velocity.transform.position.y);
			velocity.transform.localScale = new Vector2(0.1f, velocity.transform.localScale.y);
			velocity.SetActive(true);
			speedUp.SetActive(true);
			time=0;
			
			prepare.SetActive(false);
		}
		
		time += Time.deltaTime;
		
		// Spawn interval is distance over speed; e.g. 35 / 50 gives one every 0.7 seconds.
		if(time > (distanceObst/(velocity.transform.position.y))){
			
			// create random number between 0 and 12.
			// select a case using this number
			k = Random.value * 12;
			if(k > 11){//0
				clone = Instantiate(obst1, bottom, obst1.transform.rotation) as GameObject;
			}
			else if(k > 10){//1
				clone = Instantiate(obst2, bottom, obst2.transform.rotation) as GameObject;
			}
			else if(k > 9){//2
				clone = Instantiate(obst3, bottom, obst3.transform.rotation) as GameObject;
			}
			else if(k > 8){//3
				clone = Instantiate(obst4, bottom, obst4.transform.rotation) as GameObject;
			}
			else if(k > 7){//4
				clone = Instantiate(obst5, bottom, obst5.transform.rotation) as GameObject;
			}
			else if(k > 6){//5
				clone = Instantiate(obst6, bottom, obst6.transform.rotation) as GameObject;
			}
			else if(k > 5){//6
				clone = Instantiate(obst7, bottom, obst7.transform.rotation) as GameObject;
			}
			else if(k > 4){//7
				clone = Instantiate(obst8, bottom, obst8.transform.rotation) as GameObject;
			}
			else if(k > 3){//8
				clone = Instantiate(obst10, bottom, obst10.transform.rotation) as GameObject;
			}
			else if(k > 2){//9
				clone = Instantiate(obst11, bottom, obst11.transform.rotation) as GameObject;
			}
			else if(k > 1){
				clone = Instantiate(obst12, bottom, obst12.transform.rotation) as GameObject;
			}
			else {
				clone = Instantiate(obst13, bottom, obst13.transform.rotation) as GameObject;
			}
			
			// Random angle about z so the same kind varies between spawns.
			clone.transform.Rotate(0, 0 ,Random.value*360);
			
			clone.rigidbody.velocity = Vector3.up * velocity.transform.position.y;
			// About 80% spin, half each way, slower than Hard at 1 to 2.
			if(Random.value > 0.2f){
				if(Random.value>0.5f){
					clone.rigidbody.angularVelocity = new Vector2(0, Random.value*1+1f);
				}
				else{
					clone.rigidbody.angularVelocity = new Vector2(0, -1*(Random.value*1+1f));
				}
			}
			// Subtracting keeps the overshoot so spacing holds steady across frames.
			time -= (distanceObst/(velocity.transform.position.y));   // keeps time passing since the last spawn
		}
		
		
		
	}
}
