/*
 * When enabled, activates loadGame and hands the screen sleep timeout back to the system setting.
 */
using UnityEngine;

public class RefreshScore : MonoBehaviour {
 
	public GameObject loadGame;
 
	void OnEnable () {
		loadGame.SetActive (true);
		Screen.sleepTimeout = SleepTimeout.SystemSetting;
	}
}
