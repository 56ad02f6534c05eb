/*
 * Retags obstacles staying in the trigger as Neutralized; after 40 stay events from other
 * colliders it disables itself.
 */
using UnityEngine;

public class Neutralize : MonoBehaviour {

	private int i;

	void OnTriggerStay (Collider obj) 
	{
		if (obj.tag == "Obstacle")
			obj.tag = "Neutralized";
		else
			i++;

		if (i == 40) 
		{
			i=0;

			gameObject.SetActive (false);
		}
	}
}
