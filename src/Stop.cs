/*
 * Slows tagged objects rising faster than 0.1 down to 0.01 upward. Every other stay adds to a
 * count, and the trigger disables itself at the 20th.
 */
using UnityEngine;

public class Stop : MonoBehaviour {
	
	int i;
	
	void OnTriggerStay(Collider obj){
		if(obj.tag=="Obstacle" || obj.tag=="Tunnel"){
			if(obj.rigidbody.velocity.y>0.1f){
				obj.rigidbody.velocity=Vector3.up*0.01f;
			}
			else{
			i++;
			}
		}
		else{
			i++;
		}
		if(i==20){
			i=0;
			gameObject.SetActive(false);
		}
	
	}
}
