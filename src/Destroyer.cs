/*
 * Destroys every object that enters this trigger, whatever its tag.
 */
using UnityEngine;

public class Destroyer : MonoBehaviour {
 
	void OnTriggerEnter (Collider other) {
		Destroy (other.gameObject);
	}
}
