/// <summary>
/// Activates backPressed whenever any touch ends outside this object's GUITexture. Touches that end
/// inside it, or are still in progress, are ignored.
/// </summary>
public class ClosePopUpWindow : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject backPressed;

    private void Update()
    {
        if (UnityEngine.Input.touchCount > 0)
        {
            foreach (UnityEngine.Touch touch in UnityEngine.Input.touches)
            {
                if (!base.gameObject.guiTexture.HitTest(touch.position) && (touch.phase == UnityEngine.TouchPhase.Ended))
                {
                    this.backPressed.SetActive(true);
                }
            }
        }
    }
}
