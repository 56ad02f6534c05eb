/*
 * Tilts the rocket from the accelerometer and shows the raw axes in txt. The y and z readings
 * become an angle, which is offset by the angle Calibrate read at start and wrapped to [-180,180].
 * That angle and the negated x pass a dead zone and a clamp before being scaled into rotation
 * rates.
 */
using System;
using UnityEngine;

public class GyroWspolrzedne : MonoBehaviour {
 
	public GUIText txt;
 
	public GameObject rocket;
 
	public float minimalChangeX;
 
	public float minimalChangeZ;
 
	public float maximalChangeX;
 
	public float maximalChangeZ;
 
	public float multiplierX;
 
	public float multiplierZ;
 
	private float rollX;
 
	private float rollZ;
 
	private float calibrationX;
 
	private Vector3 axis;
 
	private float x;
 
	private float y;
 
	private float z;
 
	void Start () {
		txt.text=String.Empty;
		calibrationX = Calibrate();
	}
 
	void Update () {
		axis = Input.acceleration;
		x=axis.x;
		y=axis.y;
		z=axis.z;
		txt.text="X: "+x.ToString()+"\nY: "+y.ToString()+"\nZ: "+z.ToString();
		// With z at or above 0 and y at 0.5 the angle is 180-45=135; a calibration of 90 turns it
		// into 45.
		if (z<0) {
			y*=90;
		} else {
			y=180+y*-90;
		}
		y=y-calibrationX;
		while (y>180) {
			y-=360;
		}
		while (y<-180) {
			y+=360;
		}
		x*=-1;
		if(Mathf.Abs(y)>minimalChangeX)
		{
			if(y>maximalChangeX)
			{
				rollX=maximalChangeX*multiplierX;
			}else{
				if(y<maximalChangeX*-1)
				{
					rollX=maximalChangeX*multiplierX*-1;
				}else{
					rollX=y*multiplierX;
				}
			}
		}else{
			rollX=0;
		}
		if(Mathf.Abs(x)>minimalChangeZ)
		{
			if(x>maximalChangeZ)
			{
				rollZ=maximalChangeZ*multiplierZ;
			}else{
				if(x<maximalChangeZ*-1)
				{
					rollZ=maximalChangeZ*multiplierZ*-1;
				}else{
					rollZ=x*multiplierZ;
				}
			}
		}else{
			rollZ=0;
		}
		// Multiplying by deltaTime*60 makes the rates amounts per frame at 60 fps, regardless of
		// the actual frame rate.
		rocket.transform.Rotate(rollX*Time.deltaTime*60, 0, rollZ*Time.deltaTime*60);
	}
 
	private float Calibrate()
	{
		axis = Input.acceleration;
		y=axis.y;
		z=axis.z;
		if (z<0) {
			y*=90;
		} else {
			y=180+y*-90;
		}
		return y;
	}
}
