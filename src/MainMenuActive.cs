using UnityEngine;

/// <summary>
/// Reports the idle achievement after 20 seconds of the main menu staying active.
/// </summary>
public class MainMenuActive : MonoBehaviour {
private float time;
	// Use this for initialization
	void Start () {
		time=0;
	}
	
	// Update is called once per frame
	void Update () {
		time+=Time.deltaTime;
		if(time>20)
		{
			Social.ReportProgress ("YOUR_ACHIEVEMENT_ID", 100, delegate(bool success) {
			});
			
			// Pushes the counter back an hour so the report is not repeated every frame.
			time-=3600;
		}
	}

	/// <summary>
	/// Leaving and reopening the menu restarts the idle count.
	/// </summary>
	void OnEnable(){
			time=0;
	}
}
