/*
 * Each frame, reads the current Android activity's default display metrics through Java interop
 * and shows them as text lines.
 */
using UnityEngine;

public class TestScript : MonoBehaviour {
	void Update () {
		// Cleared first because the lines below append, so without this the text would grow every
		// frame.
		guiText.text = string.Empty;
		using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
			using (AndroidJavaClass dm = new AndroidJavaClass("android.util.DisplayMetrics")){
				using (AndroidJavaObject metrics = new AndroidJavaObject("android.util.DisplayMetrics"))
				{
					// The using blocks release each Java reference once the metrics have been
					// read.
					using (AndroidJavaObject activity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
					{
						using (AndroidJavaObject windowManager = activity.Call<AndroidJavaObject>("getWindowManager"))
						{
							using (AndroidJavaObject display = windowManager.Call<AndroidJavaObject>("getDefaultDisplay"))
							{
								// getMetrics fills the metrics object passed in, and its fields
								// are then read by name.
								display.Call("getMetrics", metrics);
								
								guiText.text += "Density: " + metrics.Get<float>("density")+"\n";
								guiText.text += "DensityDPI: " + metrics.Get<int>("densityDpi")+"\n";
								
								guiText.text += "HeightPixels: " + metrics.Get<int>("heightPixels")+"\n";
								
								guiText.text += "WidthPixels: " + metrics.Get<int>("widthPixels")+"\n";
								guiText.text += "ScaledDensity: " + metrics.Get<float>("scaledDensity")+"\n";
								guiText.text += "XDPI: " + metrics.Get<float>("xdpi")+"\n";
								guiText.text += "YDPI: " + metrics.Get<float>("ydpi")+"\n";
							}
						}
					}
				}
			}
		}
	}
}
