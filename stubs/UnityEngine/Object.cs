// Stand-in for the Unity engine: the base of engine objects, with cloning and destroying.
namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Clones a GameObject with all its components, scripts included: fields are copied and each
		/// copy is bound to the clone, which keeps the tag and the activity of the original.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject clone = new GameObject(source.name);
			clone.tag = source.tag;
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			clone.transform.localScale = source.transform.localScale;
			foreach (Component component in source.components)
			{
				Component copy = (Component)component.MemberwiseClone();
				copy.gameObject = clone;
				MonoBehaviour script = copy as MonoBehaviour;
				if (script != null)
				{
					script.isEnabled = false;
					script.started = false;
				}
				clone.components.Add(copy);
			}
			clone.SetActive(source.activeSelf);
			return clone;
		}

		/// <summary>
		/// Takes a GameObject out of the frame loop.
		/// </summary>
		public static void Destroy(Object obj)
		{
			GameObject.all.Remove(obj as GameObject);
		}
	}
}
