/*
 * On the first frame it is active, sets all seven textures to the empty texture, then deactivates
 * itself.
 */
using UnityEngine;

public class TurnScoringOff : MonoBehaviour {
	
	public GUITexture no1,no2,no3,no21,no22,no23,no24;
	public Texture nEmpty;

	void Update () {
		no1.texture = no2.texture = no3.texture = no21.texture = no22.texture = no23.texture = no24.texture = nEmpty;
		gameObject.SetActive(false);
	}
}
