// Stand-in for the Unity engine: touches, keys and tilt, which the host sets for the coming frames.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		/// <summary>
		/// Host handle: the keys held.
		/// </summary>
		public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();

		static Input()
		{
			touches = new Touch[0];
		}

		public static Touch[] touches { get; set; }

		public static int touchCount { get { return touches.Length; } }

		public static Vector3 acceleration { get; set; }

		public static bool GetKey(KeyCode key)
		{
			return keys.Contains(key);
		}

		public static bool GetKey(string name)
		{
			return GetKey((KeyCode)Enum.Parse(typeof(KeyCode), name, true));
		}
	}

	public struct Touch
	{
		public Vector2 position { get; set; }

		public TouchPhase phase { get; set; }
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public enum KeyCode
	{
		Escape,
		UpArrow,
		DownArrow,
		RightArrow,
		LeftArrow
	}
}
