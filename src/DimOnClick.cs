/// <summary>
/// Darkens this object's GUITexture while a touch is on it. It restores the lighter grey when the
/// touch ends or when no touch hits it in a frame, and alpha stays 0.3125 in both states.
/// </summary>
public class DimOnClick : UnityEngine.MonoBehaviour
{
    private bool clicked;
    private bool blackened;

    private void Start()
    {
        this.blackened = false;
    }

    private void Update()
    {
        // Clearing clicked each frame makes it mean that a touch hit the texture in this frame.
        if (this.clicked)
        {
            this.clicked = false;
        }
        foreach (UnityEngine.Touch touch in UnityEngine.Input.touches)
        {
            if (base.guiTexture.HitTest(touch.position))
            {
                if (!this.clicked)
                {
                    this.clicked = true;
                }
                if (!this.blackened)
                {
                    base.gameObject.guiTexture.color = new UnityEngine.Color(0.375f, 0.375f, 0.375f, 0.3125f);
                    this.blackened = true;
                }
                if (touch.phase == UnityEngine.TouchPhase.Ended)
                {
                    base.gameObject.guiTexture.color = new UnityEngine.Color(0.5f, 0.5f, 0.5f, 0.3125f);
                    this.blackened = false;
                }
            }
        }
        // Covers touches that slide off the texture without ending on it.
        if (!this.clicked && this.blackened)
        {
            base.gameObject.guiTexture.color = new UnityEngine.Color(0.5f, 0.5f, 0.5f, 0.3125f);
            this.blackened = false;
        }
    }
}
