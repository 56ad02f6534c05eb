// Stand-in for the Unity engine: components and the scripts' base classes.
using System.Reflection;

namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public GUITexture guiTexture { get { return gameObject.guiTexture; } }

		public GUIText guiText { get { return gameObject.guiText; } }

		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }

		public AudioSource audio { get { return gameObject.audio; } }
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool isEnabled;
		internal bool started;

		internal void Enable()
		{
			isEnabled = true;
			Call("OnEnable");
		}

		/// <summary>
		/// Calls the script's own method of that name, if it has one, as the engine sends messages.
		/// </summary>
		internal void Call(string methodName, params object[] args)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : args, null);
		}
	}
}
