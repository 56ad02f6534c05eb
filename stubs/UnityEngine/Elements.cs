// Stand-in for the Unity engine: screen elements, bodies and sound. There is no rendering, no
// physics shape and no sound: textures are blank placeholders with a name.
namespace UnityEngine
{
	public class Texture : Object
	{
		/// <summary>
		/// Host handle: a blank placeholder standing for a piece of art.
		/// </summary>
		public Texture(string name)
		{
			this.name = name;
		}
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;

		/// <summary>
		/// True when the point lies in the inset, placed at the object's position as a fraction of
		/// the screen.
		/// </summary>
		public bool HitTest(Vector3 screenPosition)
		{
			float left = transform.position.x * Screen.width + pixelInset.x;
			float bottom = transform.position.y * Screen.height + pixelInset.y;
			return screenPosition.x >= left && screenPosition.x < left + pixelInset.width
				&& screenPosition.y >= bottom && screenPosition.y < bottom + pixelInset.height;
		}
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }

		public Vector3 angularVelocity { get; set; }

		/// <summary>
		/// A force on a body of mass 1 over this frame.
		/// </summary>
		public void AddForce(Vector3 force)
		{
			velocity = velocity + force * Time.deltaTime;
		}
	}

	public class Collider : Component
	{
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1;

		public void Play()
		{
		}
	}
}
