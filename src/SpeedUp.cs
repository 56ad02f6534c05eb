/*
 * While a collider with one of four tags stays in the trigger, sets its velocity to straight up at
 * the velocity object's y position. After 20 consecutive matching stays, it disables itself.
 */
using UnityEngine;

public class SpeedUp : MonoBehaviour {
	
	
	int i;
	public GameObject velocity;
	void OnTriggerStay(Collider obj){
		if(obj.tag=="Tunnel" || obj.tag=="Obstacle" || obj.tag=="Neutralized" || obj.tag=="Obstacle2"){
			obj.rigidbody.velocity=Vector3.up*velocity.transform.position.y;
			// A stay counts only when that speed also equals the marker's x position; any other
			// stay resets the count to zero.
			if(obj.rigidbody.velocity==Vector3.up*velocity.transform.position.x){
				i++;
			}
			else{
				i=0;
			}
			if(i==20){
				gameObject.SetActive(false);
				i=0;
			}
		}
		
	}
}
