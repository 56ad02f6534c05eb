/*
 * Turns a touch into a virtual joystick. Touching outside the back button drops the panel and
 * cursor at the finger, and dragging keeps the cursor within radius R while pushing the player by
 * the normalised offset. Lifting the finger hides them and zeroes the vector, while a still finger
 * keeps pushing with the last vector if its squared length exceeds 0.1.
 */
using UnityEngine;

public class MoveWithJoystick : MonoBehaviour {

	public GUITexture panel,cursor;
	public GameObject showPanel,showCursor;
	public GameObject player;
	public GameObject backButton;
	public GameObject notMoving;
	private Vector2 moveVector;
	private Color blank;
	private float R;
	private float k;
	
	void Start () {
		blank = Color.gray;
		blank.a=0;
		// R is half the panel's width, which is the largest offset that counts as full deflection.
		R = panel.pixelInset.width/2;
		k = 0;
		moveVector.x=0;
		moveVector.y=0;
	}
	
	void Update () {
		if(Input.touchCount>0)
		{
			if(Input.touches[0].phase == TouchPhase.Began)
			{
				if(!backButton.guiTexture.HitTest(Input.touches[0].position)){
					panel.pixelInset = new Rect(Input.touches[0].position.x, Input.touches[0].position.y,
				                            	panel.pixelInset.width, panel.pixelInset.height);
					cursor.pixelInset = new Rect (Input.touches[0].position.x, Input.touches[0].position.y,
				                              	cursor.pixelInset.width, cursor.pixelInset.height);

					panel.color = cursor.color = blank;
					panel.gameObject.SetActive(true);
					cursor.gameObject.SetActive(true);
					showPanel.SetActive(true);
					showCursor.SetActive(true);
				}
			}
			else
			{
				if(Input.touches[0].phase == TouchPhase.Moved){
					moveVector = new Vector2 (Input.touches[0].position.x - panel.pixelInset.x, 
					                          Input.touches[0].position.y - panel.pixelInset.y);
					
					// k is the offset length in units of R. With R = 50 and an offset of (60, 80),
					// the length is 100 and k = 2, so the offset becomes (30, 40); dividing by R
					// then gives (0.6, 0.8) and a force of (6, 0, 8).
					k = Mathf.Sqrt(moveVector.x*moveVector.x + moveVector.y*moveVector.y) / R;
					
					if(k > 1)
					{
						moveVector.x /= k;
						moveVector.y /= k;
						cursor.pixelInset = new Rect(moveVector.x+panel.pixelInset.x, moveVector.y+panel.pixelInset.y,
				    	cursor.pixelInset.width, cursor.pixelInset.height);
					}
					else
						cursor.pixelInset = new Rect(Input.touches[0].position.x, Input.touches[0].position.y,
				    	cursor.pixelInset.width, cursor.pixelInset.height);
					
					moveVector.x /= R;
					moveVector.y /= R;

					MovePlayer(moveVector);

					notMoving.transform.position=new Vector2(0,0);
				}
				else
					if(Input.touches[0].phase == TouchPhase.Ended || Input.touches[0].phase == TouchPhase.Canceled)
					{
						panel.gameObject.SetActive(false);
						cursor.gameObject.SetActive(false);
						moveVector.x=0;
						moveVector.y=0;

					}
					else
						if(moveVector.x*moveVector.x+moveVector.y*moveVector.y>0.1)
							MovePlayer(moveVector);
			}
		}
	}

	/// <summary>
	/// Scales the unit-range vector by 10, so the force magnitude tops out at 10.
	/// </summary>
	void MovePlayer (Vector2 dir){
		dir.x *= 10;
		dir.y *= 10;

		player.rigidbody.AddForce (new Vector3 (dir.x, 0, dir.y));
	}
}
