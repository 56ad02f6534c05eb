// Stand-in for the Unity engine's bridge to the device's Java classes: objects are tables of
// fields, and the display's metrics come from the Screen settings and a host-set xdpi.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		private static readonly Dictionary<string, string> returnedClasses = new Dictionary<string, string>
		{
			{ "currentActivity", "android.app.Activity" },
			{ "getWindowManager", "android.view.WindowManager" },
			{ "getDefaultDisplay", "android.view.Display" }
		};

		/// <summary>
		/// Host handle: the display's own horizontal dpi where a phone's Screen.dpi reports another; 0
		/// for Screen.dpi.
		/// </summary>
		public static float xdpi;

		private readonly Dictionary<string, object> fields = new Dictionary<string, object>();
		private readonly string className;

		public AndroidJavaObject(string className, params object[] args)
		{
			this.className = className;
		}

		public T GetStatic<T>(string fieldName)
		{
			return (T)(object)new AndroidJavaObject(returnedClasses[fieldName]);
		}

		public T Call<T>(string methodName, params object[] args)
		{
			return (T)(object)new AndroidJavaObject(returnedClasses[methodName]);
		}

		/// <summary>
		/// A display's getMetrics fills the given DisplayMetrics from the screen.
		/// </summary>
		public void Call(string methodName, params object[] args)
		{
			if (className != "android.view.Display" || methodName != "getMetrics")
				throw new NotSupportedException(className + "." + methodName);
			Dictionary<string, object> metrics = ((AndroidJavaObject)args[0]).fields;
			metrics["density"] = Screen.dpi / 160;
			metrics["densityDpi"] = (int)Screen.dpi;
			metrics["widthPixels"] = Screen.width;
			metrics["heightPixels"] = Screen.height;
			metrics["scaledDensity"] = Screen.dpi / 160;
			metrics["xdpi"] = xdpi > 0 ? xdpi : Screen.dpi;
			metrics["ydpi"] = Screen.dpi;
		}

		public T Get<T>(string fieldName)
		{
			object value;
			return fields.TryGetValue(fieldName, out value) ? (T)value : default(T);
		}

		public void Dispose()
		{
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}
	}
}
