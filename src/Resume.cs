/*
 * While touching objects, restarts any obstacle or tunnel object whose upward speed is below 0.1
 * at the speed held in velocity's y. Every other stay call adds to a counter, and at 20 the object
 * deactivates itself.
 */
using UnityEngine;

public class Resume : MonoBehaviour {
 
	public GameObject velocity;
 
	void OnTriggerStay (Collider obj) {
		if (obj.tag == "Obstacle" || obj.tag == "Tunnel") {
			if (obj.rigidbody.velocity.y < 0.1f) {
				obj.rigidbody.velocity = Vector3.up*velocity.transform.position.y;
			} else {
				i++;
			}
		} else {
			i++;
		}
		// i is reset only here, so the count carries across activations.
		if (i == 20) {
			i = 0;
			gameObject.SetActive (false);
		}
	}
 
	int i;
}
