// Stand-in for the Unity engine: an object's place. There is no parenting, so the local position is
// the position.
namespace UnityEngine
{
	public class Transform : Component
	{
		public Transform()
		{
			localScale = new Vector3(1, 1, 1);
			rotation = Quaternion.identity;
		}

		public Vector3 position { get; set; }

		public Vector3 localPosition { get { return position; } set { position = value; } }

		public Vector3 localScale { get; set; }

		public Quaternion rotation { get; set; }

		/// <summary>
		/// Turns the object by Euler angles in degrees about its own axes.
		/// </summary>
		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}
	}
}
