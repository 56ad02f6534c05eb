/*
 * Ends a run when this object hits an obstacle while play is active. It stops play, saves a new
 * best for the active difficulty, reports the score to that difficulty's leaderboard, resets speed
 * and score, hides the controls, shows the crash screen and plays this object's audio. The current
 * score is Score's local x and the best is its y, which PrepareScore writes.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class IfDead : MonoBehaviour {
	public GameObject play;
	public GameObject dead;
	public GameObject clear;
	public GameObject showCrashedScreen;
	public GameObject score;
	public GameObject turnOffScore;
	public GameObject velocity;
	public GameObject speedUp;
	public GameObject steering;
	public GameObject sights;
	public GameObject showPauseMenu;
	public GameObject hidePauseMenu;

	public GameObject playEasy;
	public GameObject playMedium;
	public GameObject playHard;
	public GameObject playExpert;
	public GameObject playInsane;

	public GameObject gameMusic;
    
	void OnTriggerEnter (Collider coll) {
		if (play.activeSelf) {
			if (coll.gameObject.tag == "Obstacle" || coll.gameObject.tag == "Obstacle2") {
				play.SetActive(false);
				dead.SetActive(true);

				// The crash screen object's position carries the best score in x and the current
				// score in y.
				showCrashedScreen.transform.position = new Vector2(score.transform.localPosition.y, score.transform.localPosition.x);
				// Only a strictly higher score is saved: a best of 12 and a score of 12 save
				// nothing. When no other difficulty object is active, the score is saved as
				// Insane.
				if (score.transform.localPosition.x>score.transform.localPosition.y) {
					if (playEasy.activeSelf) {
						PlayerPrefs.SetInt ("Easy Score", (int) score.transform.localPosition.x);
					} else if (playMedium.activeSelf) {
						PlayerPrefs.SetInt ("Medium Score", (int) score.transform.localPosition.x);
					} else if (playHard.activeSelf) {
						PlayerPrefs.SetInt ("Hard Score", (int) score.transform.localPosition.x);
					} else if (playExpert.activeSelf) {
						PlayerPrefs.SetInt ("Expert Score", (int) score.transform.localPosition.x);
					} else {
						PlayerPrefs.SetInt ("Insane Score", (int) score.transform.localPosition.x);
					}
					PlayerPrefs.Save ();
				}
				if (playEasy.activeSelf) {
					playEasy.SetActive(false);
					Social.ReportScore ((int) score.transform.localPosition.x,"LEADERBOARD_ID_EASY",(bool success) => {
					});
				} else if (playMedium.activeSelf) {
					playMedium.SetActive(false);
					Social.ReportScore ((int) score.transform.localPosition.x,"LEADERBOARD_ID_MEDIUM",(bool success) => {
					});
				} else if (playHard.activeSelf) {
					playHard.SetActive(false);
					Social.ReportScore ((int) score.transform.localPosition.x,"LEADERBOARD_ID_HARD",(bool success) => {
					});
				} else if (playExpert.activeSelf) {
					playExpert.SetActive(false);
					Social.ReportScore ((int) score.transform.localPosition.x,"LEADERBOARD_ID_EXPERT",(bool success) => {
					});
				} else {
					playInsane.SetActive(false);
					Social.ReportScore ((int) score.transform.localPosition.x,"LEADERBOARD_ID_INSANE",(bool success) => {
					});
				}

				velocity.transform.position = new Vector3(5,velocity.transform.position.y,velocity.transform.position.z);
				velocity.SetActive(true);
				speedUp.SetActive(true);
		        
				if ((int) score.transform.localPosition.x == 13) {
					Social.ReportProgress ("ACHIEVEMENT_ID_SCORE_13",100,(bool success) => {
					});
				}

				// Moving the score object to the origin zeroes both the current score and the best
				// for the next run.
				score.transform.position = Vector2.zero;
				score.SetActive (false);
				turnOffScore.SetActive (true);
				steering.SetActive(false);
				sights.SetActive(false);
				clear.SetActive(true);
		        
				showPauseMenu.SetActive(false);
				hidePauseMenu.SetActive (true);
				// Restores the normal time scale, whatever it was before the crash.
				Time.timeScale = 1;
				showCrashedScreen.SetActive(true);
				((GooglePlayGames.PlayGamesPlatform)Social.Active).IncrementAchievement ("ACHIEVEMENT_ID_PRACTICE_MAKES_PERFECT",1,(bool success) => {
					// A failed increment is stored for BasicScripts to replay after sign-in.
					if(!success)
					{
						PlayerPrefs.SetInt ("PracticeMakesPerfect", PlayerPrefs.GetInt("PracticeMakesPerfect")+1);
					}
				});
		        
				gameObject.audio.Play ();
				gameMusic.SetActive (false);
			}
		}
	}
}
