using UnityEngine;

/// <summary>
/// Runs one frame only: copies a stored best score, then disables itself.
/// </summary>
public class PrepareScore : MonoBehaviour {
 
	public string scoreDiff;
	public GameObject Score;
 
	void Update () {
		// The best score is carried in the y position of Score; a missing key gives 0.
		Score.transform.position = new Vector3 (0, PlayerPrefs.GetInt (scoreDiff), 0);
		gameObject.SetActive (false);
	}
}
