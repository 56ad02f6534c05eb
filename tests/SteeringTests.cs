using System;
using UnityEngine;
using Xunit;

public class SteeringTests : Session
{
	[Fact]
	public void J13_KeysPushThePlayerDiagonallyAtTheStrengthOfOneDirection()
	{
		MoveWithKeyboard steering = Program.Script<MoveWithKeyboard>("steering", true);
		steering.notMoving.transform.position = new Vector3(3, 0, 0);
		Input.keys.Add(KeyCode.UpArrow);
		Input.keys.Add(KeyCode.RightArrow);

		GameObject.Frame(1);

		Vector3 push = steering.player.rigidbody.velocity;
		Assert.Equal(10 / Math.Sqrt(2), push.x, 4);
		Assert.Equal(0, push.y);
		Assert.Equal(10 / Math.Sqrt(2), push.z, 4);
		Assert.Equal(0, steering.notMoving.transform.position.x);
	}
}
