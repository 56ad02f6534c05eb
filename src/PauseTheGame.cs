/*
 * Acts once per activation: hides sights and steering, shows the pause menu, then deactivates
 * itself.
 */
using UnityEngine;

public class PauseTheGame : MonoBehaviour {

	public GameObject sights;
	public GameObject steering;
	public GameObject showPauseMenu;

	void Update () {
		sights.SetActive(false);
		steering.SetActive(false);
		showPauseMenu.SetActive(true);
		gameObject.SetActive(false);
	}
}
