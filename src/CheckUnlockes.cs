/// <summary>
/// Runs its check once each time it is activated, then turns itself off. It finds the first active
/// difficulty marker and reads the score from the score object's local x position. If that score
/// exceeds the difficulty's threshold and the next stage's marker is still inactive, it shows the
/// next stage's markers. It then overwrites the saved "Unlocked Stages" count with that stage
/// number and reports the matching achievement as complete through Unity's Social API.
/// </summary>
public class CheckUnlockes : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject diff1;
    public UnityEngine.GameObject diff2;
    public UnityEngine.GameObject diff3;
    public UnityEngine.GameObject diff4;
    public UnityEngine.GameObject diff5;
    public UnityEngine.GameObject unl1;
    public UnityEngine.GameObject unl2;
    public UnityEngine.GameObject unl3;
    public UnityEngine.GameObject unl4;
    public UnityEngine.GameObject unl5;
    public UnityEngine.GameObject score;
    public UnityEngine.GameObject unlockEasy;
    public UnityEngine.GameObject unlockMedium;
    public UnityEngine.GameObject unlockHard;
    public UnityEngine.GameObject unlockExpert;
    public UnityEngine.GameObject unlockInsane;

    private void Update()
    {
        if (this.diff1.activeSelf)
        {
            // Checking unl2 first keeps the unlock, save and achievement report from repeating
            // once stage 2 is unlocked. Example: a score x of 10 passes the 9.5 threshold and
            // records 2 stages.
            if (!this.unl2.activeSelf && (this.score.transform.localPosition.x > 9.5f))
            {
                this.unl2.SetActive(true);
                this.unlockMedium.SetActive(true);
                UnityEngine.PlayerPrefs.DeleteKey("Unlocked Stages");
                UnityEngine.PlayerPrefs.SetInt("Unlocked Stages", 2);
                UnityEngine.PlayerPrefs.Save();
                // The callback ignores whether the report succeeded, and a progress of 100 marks
                // the achievement complete.
                UnityEngine.Social.ReportProgress("ACHIEVEMENT_ID_MEDIUM", 100d, (bool success) => { });
            }
        }
        else if (this.diff2.activeSelf)
        {
            if (!this.unl3.activeSelf && (this.score.transform.localPosition.x > 49.5f))
            {
                this.unl3.SetActive(true);
                this.unlockHard.SetActive(true);
                UnityEngine.PlayerPrefs.DeleteKey("Unlocked Stages");
                UnityEngine.PlayerPrefs.SetInt("Unlocked Stages", 3);
                UnityEngine.PlayerPrefs.Save();
                UnityEngine.Social.ReportProgress("ACHIEVEMENT_ID_HARD", 100d, (bool success) => { });
            }
        }
        else if (this.diff3.activeSelf)
        {
            if (!this.unl4.activeSelf && (this.score.transform.localPosition.x > 79.5f))
            {
                this.unl4.SetActive(true);
                this.unlockExpert.SetActive(true);
                UnityEngine.PlayerPrefs.DeleteKey("Unlocked Stages");
                UnityEngine.PlayerPrefs.SetInt("Unlocked Stages", 4);
                UnityEngine.PlayerPrefs.Save();
                UnityEngine.Social.ReportProgress("ACHIEVEMENT_ID_EXPERT", 100d, (bool success) => { });
            }
        }
        else if (this.diff4.activeSelf && !this.unl5.activeSelf)
        {
            if (this.score.transform.localPosition.x > 49.5f)
            {
                this.unl5.SetActive(true);
                this.unlockInsane.SetActive(true);
                UnityEngine.PlayerPrefs.DeleteKey("Unlocked Stages");
                UnityEngine.PlayerPrefs.SetInt("Unlocked Stages", 5);
                UnityEngine.PlayerPrefs.Save();
                UnityEngine.Social.ReportProgress("ACHIEVEMENT_ID_INSANE", 100d, (bool success) => { });
            }
        }
        // Deactivating here limits the check to one frame, so something else must reactivate this
        // object for it to check again.
        base.gameObject.SetActive(false);
    }
}
