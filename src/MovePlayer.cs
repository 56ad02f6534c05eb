/*
 * Turns touches on four on-screen arrows into a force on the player's rigidbody each frame,
 * mapping left-right to x and up-down to z.
 */
using UnityEngine;

public class MovePlayer : MonoBehaviour {

	public GUITexture arrU;
	public GUITexture arrD;
	public GUITexture arrL;
	public GUITexture arrR;
	public GameObject player;
	public GameObject notMoving;

	private float kierPion;
	private float kierPoz;

	void Update() {
		// The counts are rebuilt every frame, and opposite arrows touched together cancel to zero.
		kierPoz = kierPion = 0;
		foreach (Touch touch in Input.touches) {
			if(arrR.HitTest(touch.position)){
				kierPoz++;
				notMoving.transform.position = new Vector2(0,0);
			}
			else if(arrL.HitTest(touch.position)){
				kierPoz--;
				notMoving.transform.position = new Vector2(0,0);
			}
			else if(arrU.HitTest(touch.position)){
				kierPion++;
				notMoving.transform.position = new Vector2(0,0);
			}
			else if(arrD.HitTest(touch.position)){
				kierPion--;
				notMoving.transform.position = new Vector2(0,0);
			}
		}
		// Normalizes to unit length: one axis becomes ±1 and two axes become ±1/√2 each, so two
		// touches on the right arrow still give 1, while right plus up give 0.7071 on both.
		if(Mathf.Abs(kierPoz) > 0.1f){
			if(Mathf.Abs(kierPion) > 0.1f){
				if(kierPoz > 0){
					if(kierPion > 0){
						kierPoz = kierPion = 1/Mathf.Sqrt(2);
					}
					else{
						kierPoz = 1/Mathf.Sqrt(2);
						kierPion = -1/Mathf.Sqrt(2);
					}
				}
				else{
					if(kierPion < 0){
						kierPoz = kierPion = -1/Mathf.Sqrt(2);
					}
					else{
						kierPoz = -1/Mathf.Sqrt(2);
						kierPion = 1/Mathf.Sqrt(2);
					}
				}
			}
			else{
				if(kierPoz > 0){
					kierPoz = 1;
				}
				else{
					kierPoz = -1;
				}
			}
		}
		else if(Mathf.Abs(kierPion) > 0.1f){
			if(kierPion > 0){
				kierPion = 1;
			}
			else{
				kierPion = -1;
			}
		}

		// Example: right plus up pushes with (7.07, 0, 7.07).
		player.rigidbody.AddForce(new Vector3(kierPoz*10, 0, kierPion*10));

	}

}
