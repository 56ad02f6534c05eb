/*
 * Checks the ways the player is pushed (arrow keys, on-screen arrows, a touch joystick and device
 * tilt), plus the rocket's roll from tilt. Each test frames a script and reads the player's
 * rigidbody velocity. Several tests also check that a push moves the notMoving object's x to 0.
 * The tilt tests first frame with the device at (0, 0, -1), so that this reading becomes the
 * calibration that later readings are measured from.
 */
using System;
using UnityEngine;
using Xunit;

public class SteeringTests : Session
{
	[Fact]
	public void KeysPushThePlayerDiagonallyAtTheStrengthOfOneDirection()
	{
		MoveWithKeyboard steering = Program.Script<MoveWithKeyboard>("steering", true);
		steering.notMoving.transform.position = new Vector3(3, 0, 0);
		Input.keys.Add(KeyCode.UpArrow);
		Input.keys.Add(KeyCode.RightArrow);

		GameObject.Frame(1);

		Vector3 push = steering.player.rigidbody.velocity;
		// Two components of 10 / √2 make a push of length 10, the same as one key alone.
		Assert.Equal(10 / Math.Sqrt(2), push.x, 4);
		Assert.Equal(0, push.y);
		Assert.Equal(10 / Math.Sqrt(2), push.z, 4);
		Assert.Equal(0, steering.notMoving.transform.position.x);
	}

	[Fact]
	public void ArrowTapsPushTowardsTheHeldArrowsAndOppositeOnesCancel()
	{
		MovePlayer arrows = Program.Script<MovePlayer>("arrows", true);
		arrows.arrL.pixelInset = new Rect(0, 0, 100, 100);
		arrows.arrR.pixelInset = new Rect(200, 0, 100, 100);
		arrows.arrU.pixelInset = new Rect(400, 0, 100, 100);
		arrows.notMoving.transform.position = new Vector3(2, 0, 0);

		// Touches at (50, 50) and (450, 50) fall inside the left and up arrows, giving a diagonal
		// push of length 10 towards -x and +z.
		Input.touches = new Touch[] { new Touch { position = new Vector2(50, 50) }, new Touch { position = new Vector2(450, 50) } };
		GameObject.Frame(1);
		Assert.Equal(-10 / Math.Sqrt(2), arrows.player.rigidbody.velocity.x, 4);
		Assert.Equal(10 / Math.Sqrt(2), arrows.player.rigidbody.velocity.z, 4);
		Assert.Equal(0, arrows.notMoving.transform.position.x);

		arrows.player.rigidbody.velocity = Vector3.zero;
		// Left and right held together cancel to zero.
		Input.touches = new Touch[] { new Touch { position = new Vector2(50, 50) }, new Touch { position = new Vector2(250, 50) } };
		GameObject.Frame(1);
		Assert.Equal(Vector3.zero, arrows.player.rigidbody.velocity);
	}

	[Fact]
	public void TheJoystickAppearsWhereATouchBeginsAndIsCappedAtItsRadius()
	{
		MoveWithJoystick joystick = Program.Script<MoveWithJoystick>("joystick", true);
		joystick.panel.pixelInset = new Rect(0, 0, 100, 100);
		ResetJoystick reset = Program.Script<ResetJoystick>("steering", true);
		reset.panel = joystick.panel.gameObject;
		reset.cursor = joystick.cursor.gameObject;

		// The panel jumps to the touch, so its inset x becomes 200.
		Program.Touch(200, 200, TouchPhase.Began);
		Assert.True(joystick.panel.gameObject.activeSelf && joystick.cursor.gameObject.activeSelf);
		Assert.Equal(200, joystick.panel.pixelInset.x);
		Input.touches = new Touch[] { new Touch { position = new Vector2(300, 200), phase = TouchPhase.Moved } };
		GameObject.Frame(1);
		// A 100 px drag gives the full push of 10, while the cursor stops at x 250, which is 50 px
		// out.
		Assert.Equal(new Vector3(10, 0, 0), joystick.player.rigidbody.velocity);
		Assert.Equal(250, joystick.cursor.pixelInset.x);
		joystick.player.rigidbody.velocity = Vector3.zero;
		Input.touches = new Touch[] { new Touch { position = new Vector2(200, 225), phase = TouchPhase.Moved } };
		GameObject.Frame(1);
		// 25 px up, half of the 50 px reach, gives half the push: 5 in z.
		Assert.Equal(new Vector3(0, 0, 5), joystick.player.rigidbody.velocity);
		joystick.player.rigidbody.velocity = Vector3.zero;
		Program.Touch(200, 225, TouchPhase.Ended);
		Program.Touch(400, 400, TouchPhase.Began);
		Program.Touch(400, 400, TouchPhase.Stationary);
		// Ending the touch and then beginning a new one that does not move leaves the player
		// unpushed.
		Assert.Equal(Vector3.zero, joystick.player.rigidbody.velocity);

		// Disabling the reset script hides both the panel and the cursor.
		reset.gameObject.SetActive(false);
		Assert.False(joystick.panel.gameObject.activeSelf || joystick.cursor.gameObject.activeSelf);
	}

	/// <summary>
	/// 5° stays inside the dead zone; 21° gives 21 / 3 = 7; 40° would give about 13.3 but is capped
	/// at 10.
	/// </summary>
	[Theory]
	[InlineData(5, 0)]
	[InlineData(21, 7)]
	[InlineData(40, 10)]
	public void TiltPushesByAThirdOfItsAngleFromCalibrationPastTheDeadZoneUpToACap(float degrees, float push)
	{
		Input.acceleration = new Vector3(0, 0, -1);
		MoveByTilt tilt = Program.Script<MoveByTilt>("tilt", true);
		tilt.notMoving.transform.position = new Vector3(2, 0, 0);
		GameObject.Frame(0);
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);

		double angle = degrees * Math.PI / 180;
		// Tilts gravity away from the calibrated (0, 0, -1) by the angle about x, which gives a
		// push in z.
		Input.acceleration = new Vector3(0, -(float)Math.Sin(angle), -(float)Math.Cos(angle));
		GameObject.Frame(1);
		Assert.Equal(push, tilt.player.rigidbody.velocity.z, 3);
		Assert.Equal(push == 0 ? 2 : 0, tilt.notMoving.transform.position.x);

		tilt.player.rigidbody.velocity = Vector3.zero;
		// The same angle about the other axis gives a push in x.
		Input.acceleration = new Vector3((float)Math.Sin(angle), 0, -(float)Math.Cos(angle));
		GameObject.Frame(1);
		Assert.Equal(push, tilt.player.rigidbody.velocity.x, 3);
	}

	[Fact]
	public void TheRocketRollsWithTheTiltFromTheStartingOne()
	{
		Input.acceleration = new Vector3(0, 0, -1);
		GyroWspolrzedne gyro = Program.Script<GyroWspolrzedne>("gyro", true);
		gyro.minimalChangeX = 7;
		gyro.maximalChangeX = 30;
		gyro.multiplierX = 1;
		GameObject.Frame(0);

		Input.acceleration = new Vector3(0, 0.2f, -0.98f);
		GameObject.Frame(1 / 60f);

		// The readout shows the raw acceleration, not its change from the start.
		Assert.Equal("X: 0\nY: 0.2\nZ: -0.98", gyro.txt.text);
		// The expected rotation has a quaternion x component of sin 9°.
		Assert.Equal(Math.Sin(9 * Math.PI / 180), gyro.rocket.transform.rotation.x, 4);
	}
}
