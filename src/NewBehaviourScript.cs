/*
 * Each frame raises the object 10 units per second, forcing x and z to zero.
 */
using UnityEngine;

public class NewBehaviourScript : MonoBehaviour {
	void Update () {
		transform.position=new Vector3(0,transform.position.y+10*Time.deltaTime,0);
	}
}
