/*
 * Counts passed obstacles. When this object enters an obstacle trigger while dead is inactive, it
 * adds one to the score held in Score's local x and to the counter in notMoving's x, and moves
 * velocity's x forward by its own x scale; it then activates the objects for unlocks, score,
 * velocity and speed-up. Each pass sends one step to all three dedicated tiers and reports the
 * insane and not-moving achievements at exact counts.
 */
using UnityEngine;

public class CountPoints : MonoBehaviour {
 
	public GameObject dead;
 
	public GameObject velocity;
 
	public GameObject Score;
 
	public GameObject speedUp;
 
	public GameObject insaneDiff;
 
	public GameObject notMoving;
 
	public GameObject checkUnlocks;
 
	public GameObject crashedScreen;
 
	void OnTriggerEnter (Collider coll) {
		if (coll.gameObject.tag == "Obstacle") {
			if (dead.activeSelf == false) {
				Score.transform.localPosition = new Vector3 (Score.transform.localPosition.x+1, Score.transform.localPosition.y, Score.transform.localPosition.z);
				notMoving.transform.position = new Vector2 (notMoving.transform.position.x+1, 0);
				velocity.transform.position = new Vector2 (velocity.transform.position.x+velocity.transform.localScale.x, velocity.transform.position.y);
				checkUnlocks.SetActive(true);
				Score.SetActive (true);
				velocity.SetActive (true);
				speedUp.SetActive(true);
				((GooglePlayGames.PlayGamesPlatform)Social.Active).IncrementAchievement ("ACHIEVEMENT_ID_DEDICATED_1",1,(bool success) => {
				});
				((GooglePlayGames.PlayGamesPlatform)Social.Active).IncrementAchievement ("ACHIEVEMENT_ID_DEDICATED_2",1,(bool success) => {
				});
				((GooglePlayGames.PlayGamesPlatform)Social.Active).IncrementAchievement ("ACHIEVEMENT_ID_DEDICATED_3",1,(bool success) => {
					// Only the third tier's failure is stored in Dedicated, which BasicScripts
					// replays after sign-in.
					if(!success)
					{
						PlayerPrefs.SetInt ("Dedicated", PlayerPrefs.GetInt("Dedicated")+1);
					}
				});
				if ((int) Score.transform.localPosition.x == 20) {
					if (insaneDiff.activeSelf == true) {
						Social.ReportProgress ("ACHIEVEMENT_ID_INSANE_20",100,(bool success) => {
						});
					}
				}
				// Only the exact values 3 and 5 report, so each fires as the counter reaches it.
				if ((int) notMoving.transform.position.x == 3) {
					Social.ReportProgress ("ACHIEVEMENT_ID_NOT_MOVING_3",100,(bool success) => {
					});
				} else if ((int) notMoving.transform.position.x == 5) {
					Social.ReportProgress ("ACHIEVEMENT_ID_NOT_MOVING_5",100,(bool success) => {
					});
				}
			}
		}
	}
}
