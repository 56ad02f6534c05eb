/*
 * Hides the joystick panel and cursor whenever this object is disabled.
 */
using UnityEngine;

public class ResetJoystick : MonoBehaviour {
	public GameObject panel;
	public GameObject cursor;
	void OnDisable () {
		panel.SetActive (false);
		cursor.SetActive (false);
	}
}
