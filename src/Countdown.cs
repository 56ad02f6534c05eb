/// <summary>
/// Runs a three-second countdown while auto is active and backOfWindow's GUITexture alpha is above
/// 0.49999; otherwise it resets the timer and blanks the counter. The counter shows the 3, 2 and 1
/// textures and activates stickSound at each change of digit. Once the timer reaches zero, it
/// activates the gameplay objects, restores the saved score for the selected difficulty from
/// PlayerPrefs into scoring's local y position, and starts the music.
/// </summary>
public class Countdown : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject auto;
    public UnityEngine.GameObject backOfWindow;
    public UnityEngine.GameObject counter;
    public UnityEngine.Texture no1;
    public UnityEngine.Texture no2;
    public UnityEngine.Texture no3;
    public UnityEngine.Texture nEmpty;
    public UnityEngine.GameObject hideCrashedScreen;
    public UnityEngine.GameObject showPauseButton;
    public UnityEngine.GameObject play;
    public UnityEngine.GameObject dead;
    public UnityEngine.GameObject prepare;
    public UnityEngine.GameObject clear;
    public UnityEngine.GameObject sights;
    public UnityEngine.GameObject steeringOn;
    public UnityEngine.GameObject scoring;
    public UnityEngine.GameObject tilt;
    public UnityEngine.GameObject calibrate;
    public UnityEngine.GameObject setEasy;
    public UnityEngine.GameObject setMedium;
    public UnityEngine.GameObject setHard;
    public UnityEngine.GameObject setExpert;
    public UnityEngine.GameObject setInsane;
    public UnityEngine.GameObject easyPlay;
    public UnityEngine.GameObject mediumPlay;
    public UnityEngine.GameObject hardPlay;
    public UnityEngine.GameObject expertPlay;
    public UnityEngine.GameObject insanePlay;
    public UnityEngine.GameObject stickSound;
    public UnityEngine.GameObject gameMusic;
    /// <summary>
    /// Seconds left, one second per digit texture.
    /// </summary>
    private float timer = 3f;
    /// <summary>
    /// Last digit for which the sound was triggered, so each change of digit activates stickSound
    /// once rather than every frame.
    /// </summary>
    private int tick;

    private void Update()
    {
        if (!this.auto.activeSelf || (this.backOfWindow.guiTexture.color.a <= 0.49999f))
        {
            this.timer = 3f;
            this.counter.guiTexture.texture = this.nEmpty;
            return;
        }
        this.counter.SetActive(true);
        // The timer is reduced only after this branch, so the first frame after a reset shows 3.
        // Example: after 1.2 seconds the timer is 1.8, which shows 2.
        if (this.timer > 2f)
        {
            this.counter.guiTexture.texture = this.no3;
            this.tick = 3;
        }
        else if (this.timer > 1f)
        {
            this.counter.guiTexture.texture = this.no2;
            if (this.tick == 3)
            {
                this.stickSound.SetActive(true);
                this.tick = 2;
            }
        }
        else if (this.timer > 0f)
        {
            this.counter.guiTexture.texture = this.no1;
            if (this.tick == 2)
            {
                this.stickSound.SetActive(true);
                this.tick = 1;
            }
        }
        else
        {
            // This branch runs again on every later frame while the conditions hold, because the
            // timer keeps falling below zero and is reset only by the early return.
            this.counter.guiTexture.texture = this.nEmpty;
            this.hideCrashedScreen.SetActive(true);
            this.showPauseButton.SetActive(true);
            this.play.SetActive(true);
            this.dead.SetActive(false);
            this.prepare.SetActive(true);
            this.clear.SetActive(true);
            this.sights.SetActive(true);
            this.steeringOn.SetActive(true);
            if (this.setEasy.activeSelf)
            {
                this.easyPlay.SetActive(true);
                // The score is carried in scoring's local y position. The Vector2 converts with z
                // set to 0, and a missing key reads as 0.
                this.scoring.transform.localPosition = new UnityEngine.Vector2(0f, UnityEngine.PlayerPrefs.GetInt("Easy Score"));
            }
            else if (this.setMedium.activeSelf)
            {
                this.mediumPlay.SetActive(true);
                this.scoring.transform.localPosition = new UnityEngine.Vector2(0f, UnityEngine.PlayerPrefs.GetInt("Medium Score"));
            }
            else if (this.setHard.activeSelf)
            {
                this.hardPlay.SetActive(true);
                this.scoring.transform.localPosition = new UnityEngine.Vector2(0f, UnityEngine.PlayerPrefs.GetInt("Hard Score"));
            }
            else if (this.setExpert.activeSelf)
            {
                this.expertPlay.SetActive(true);
                this.scoring.transform.localPosition = new UnityEngine.Vector2(0f, UnityEngine.PlayerPrefs.GetInt("Expert Score"));
            }
            else
            {
                // Reached when none of the other four difficulty markers is active.
                this.insanePlay.SetActive(true);
                this.scoring.transform.localPosition = new UnityEngine.Vector2(0f, UnityEngine.PlayerPrefs.GetInt("Insane Score"));
            }
            this.scoring.SetActive(true);
            // Calibration is activated only when tilt is active.
            if (this.tilt.activeSelf)
            {
                this.calibrate.SetActive(true);
            }
            this.gameMusic.SetActive(true);
        }
        this.timer = this.timer - UnityEngine.Time.deltaTime;
    }
}
