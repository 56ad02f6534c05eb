/*
 * Steers the player by device tilt. The accelerometer reading at enable time, or whenever another
 * object switches calibrate on, becomes the neutral pose. Each frame the roll and pitch relative
 * to that pose are wrapped into ±180 degrees, dead-zoned and scaled into a force on the player's
 * rigidbody.
 */
using UnityEngine;

public class MoveByTilt : MonoBehaviour {

	private float roll, pitch, calRoll, calPitch;
	private Vector3 vec,cal;
	public GameObject calibrate,player,notMoving;

	void OnEnable () 
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		cal=Input.acceleration;
		calibrate.SetActive(false);

		calRoll = Mathf.Atan2(cal.y, cal.z) * 180 / Mathf.PI;
		calPitch = Mathf.Atan2(-1.0f *cal.x, Mathf.Sqrt(cal.y * cal.y + cal.z * cal.z)) * 180 / Mathf.PI;	
	}
	
	void Update () 
	{
		if(calibrate.activeSelf==true)
		{
			cal=Input.acceleration;
			calibrate.SetActive(false);
			
			calRoll = Mathf.Atan2(cal.y, cal.z) * 180 / Mathf.PI;
			calPitch = Mathf.Atan2(-1.0f *cal.x, Mathf.Sqrt(cal.y * cal.y + cal.z * cal.z)) * 180 / Mathf.PI;
		}

		vec=Input.acceleration;
		roll = Mathf.Atan2(vec.y, vec.z) * 180 / Mathf.PI;
		pitch = Mathf.Atan2(-1.0f *vec.x, Mathf.Sqrt(vec.y * vec.y + vec.z * vec.z)) * 180 / Mathf.PI;

		roll -= calRoll;
		pitch -= calPitch;

		while (pitch > 180)
			pitch -= 360;
		while (pitch < -180)
			pitch += 360;
		
		while (roll > 180)
			roll -= 360;
		while (roll < -180)
			roll += 360;

		// Within ±7 degrees the value becomes 0, from 7 to 30 it is divided by 3 (21 becomes 7),
		// and beyond 30 it is capped at ±10.
		if(roll>30)
			roll=10;
		else
			if(roll<-30)
				roll=-10;
			else
				if(System.Math.Abs(roll)>7)
					roll/=3;
				else
					roll = 0;

		if (pitch > 30)
			pitch = 10;
		else
			if (pitch < -30)
				pitch = -10;
			else
				if (System.Math.Abs(pitch) > 7)
					pitch /= 3;
				else
					pitch = 0;

		if(System.Math.Abs(roll)>0.00001f || System.Math.Abs(pitch)>0.00001f)
		{
			notMoving.transform.position = new Vector2(0,0);
		}

		// The force is (-pitch, 0, roll), and each component is at most 10 in size.
		pitch *= -1;
		MovePlayer (pitch, roll);
	}

	void MovePlayer (float x, float y){
		player.rigidbody.AddForce (new Vector3 (x, 0, y));
	}
}
