/*
 * Pushes the player with the arrow keys. Each frame it rebuilds a direction from the pressed keys,
 * with opposite keys cancelling, and normalises diagonals. It applies ten times that direction as
 * force on x (left/right) and z (up/down), and moves notMoving to the origin for any pressed
 * arrow.
 */
using UnityEngine;

public class MoveWithKeyboard : MonoBehaviour {

	public GameObject player, notMoving;
	private float kierPion=0, kierPoz=0;

	void Update ()
	{
		kierPion=0;
		kierPoz=0;

		if(Input.GetKey(KeyCode.UpArrow))
		{
			kierPion++;
			notMoving.transform.position=new Vector2(0,0);
		}

		if(Input.GetKey(KeyCode.DownArrow))
		{
			kierPion--;
			notMoving.transform.position=new Vector2(0,0);
		}

		if(Input.GetKey(KeyCode.LeftArrow))
		{
			kierPoz--;
			notMoving.transform.position=new Vector2(0,0);
		}

		if(Input.GetKey(KeyCode.RightArrow))
		{
			kierPoz++;
			notMoving.transform.position=new Vector2(0,0);
		}

		if (Mathf.Abs (kierPoz) > 0.1f) 
		{
			if (Mathf.Abs(kierPion) > 0.1f) 
			{

			    // Diagonal components become 1/√2 (about 0.707), so Up+Right gives a force of
			    // (7.07, 0, 7.07), the same length 10 as a single key.
			    if(kierPoz > 0)
					if(kierPion>0)
						kierPoz = kierPion = 1/Mathf.Sqrt(2);
					else
					{
 						kierPoz = 1/Mathf.Sqrt(2);
						kierPion = -1/Mathf.Sqrt(2);
					}
				else
					if(kierPion<0)
						kierPoz = kierPion = -1/Mathf.Sqrt(2);
					else
					{
						kierPoz = -1/Mathf.Sqrt(2);
						kierPion = 1/Mathf.Sqrt(2);
					}

			}
			else
		    if(kierPoz>0)
			    kierPoz = 1;
		    else
			    kierPoz = -1;

		} else {
			if(Mathf.Abs(kierPion) > 0.1f)
			{
				if(kierPion>0)
			    	kierPion = 1;
				else
					kierPion = -1;
			}
		}
		
		player.rigidbody.AddForce ( new Vector3 (kierPoz  * 10, 0 ,kierPion  * 10));
	}
}
