// Stand-in for the Unity engine: scene objects, their components and the frame loop.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();

		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			activeSelf = true;
			transform = new Transform();
			transform.gameObject = this;
			all.Add(this);
		}

		public Transform transform { get; private set; }

		public bool activeSelf { get; private set; }

		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

		public GUIText guiText { get { return GetComponent<GUIText>(); } }

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		/// <summary>
		/// Switching an object on calls OnEnable on its scripts, switching it off calls OnDisable.
		/// </summary>
		public void SetActive(bool value)
		{
			if (activeSelf == value)
				return;
			activeSelf = value;
			foreach (MonoBehaviour script in Scripts())
			{
				if (value && activeSelf)
					script.Enable();
				else if (!value && script.isEnabled)
				{
					script.isEnabled = false;
					script.Call("OnDisable");
				}
			}
		}

		/// <summary>
		/// Calls the named method on the scripts of this object while it is on; the host delivers
		/// trigger messages with it.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (MonoBehaviour script in Scripts())
			{
				if (activeSelf)
					script.Call(methodName, value);
			}
		}

		/// <summary>
		/// Host handle: runs one frame of the given seconds. Every object that is on gets
		/// OnEnable (once), Start (once) and Update on its scripts, in creation order; then each
		/// rigidbody moves by its velocity.
		/// </summary>
		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			foreach (GameObject obj in all.ToArray())
			{
				foreach (MonoBehaviour script in obj.Scripts())
				{
					if (!obj.activeSelf || !all.Contains(obj))
						break;
					if (!script.isEnabled)
						script.Enable();
					if (!script.started && obj.activeSelf)
					{
						script.started = true;
						script.Call("Start");
					}
					if (obj.activeSelf)
						script.Call("Update");
				}
			}
			foreach (GameObject obj in all)
			{
				if (obj.activeSelf && obj.rigidbody != null)
					obj.transform.position = obj.transform.position + obj.rigidbody.velocity * Time.deltaTime;
			}
		}

		/// <summary>
		/// Host handle: the objects in the frame loop that are on and carry the tag.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return all.FindAll(obj => obj.activeSelf && obj.tag == tag).ToArray();
		}

		/// <summary>
		/// Host handle: takes every object out of the frame loop, as closing a scene does.
		/// </summary>
		public static void DestroyAll()
		{
			all.Clear();
		}

		/// <summary>
		/// Host handle: the first component of that type, or null.
		/// </summary>
		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
			{
				if (component is T)
					return (T)component;
			}
			return null;
		}

		private List<MonoBehaviour> Scripts()
		{
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (Component component in components)
			{
				if (component is MonoBehaviour)
					scripts.Add((MonoBehaviour)component);
			}
			return scripts;
		}
	}
}
