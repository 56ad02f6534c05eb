/*
 * Measures screen density once and publishes the results through this object's transform. The x
 * position holds a button size in pixels, and the scale holds screen width, height and DPI.
 * Without a DPI of at least 1 it deactivates itself, which the arrow scripts read as the signal to
 * lay out by screen fractions.
 */
using UnityEngine;

public class ScreenDPI : MonoBehaviour {

	void Start () {
		float DPI;
		//Work-around for GTP-N7100, which reports wrong DPI
		if (Application.platform == RuntimePlatform.Android)
		{
			using (AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using (AndroidJavaObject metricsObject = new AndroidJavaObject("android.util.DisplayMetrics"))
			using (AndroidJavaObject currentActivity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			using (AndroidJavaObject windowManager = currentActivity.Call<AndroidJavaObject>("getWindowManager"))
			using (AndroidJavaObject defaultDisplay = windowManager.Call<AndroidJavaObject>("getDefaultDisplay"))
			{
				defaultDisplay.Call("getMetrics", metricsObject);
				DPI = metricsObject.Get<float>("xdpi");
			}
			// Falls back to Screen.dpi when the Android value is under 1 or smaller than Unity's.
			if(DPI < 1 || Screen.dpi > DPI){
				DPI = Screen.dpi;
			}
		}
		else{
			DPI = Screen.dpi; 
		}

		float cm;
		if(DPI < 1){
			this.gameObject.SetActive(false);
			// Without a DPI, a fifth of screen height is used instead: 800 gives 160, then 20, 21
			// and 168.
			cm = (int)(Screen.height/5.0f/8);
			cm++;
			cm *= 8;
		}
		else{
			// About a centimetre in pixels, rounded down to a multiple of 8 and then raised by 8:
			// 254 DPI gives 100, then 12, 13 and 104.
			cm = (int)(DPI/25.4f*10/8);
			cm++;
			cm *= 8;
		}
		this.gameObject.transform.position = new Vector3(cm,0,0);
		this.gameObject.transform.localScale = new Vector3(Screen.width, Screen.height, DPI);
	}
}
