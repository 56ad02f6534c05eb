/// <summary>
/// Each frame moves the object's y coordinate toward its own x coordinate by a step of 20% of the
/// current y per second. Once the next step would reach or pass x, it snaps y onto x and
/// deactivates the object.
/// </summary>
public class AdjustVelocity : UnityEngine.MonoBehaviour
{
    private void Update()
    {
        if (base.transform.position.y >= base.transform.position.x)
        {
            // Example: with y = 10, x = 0 and deltaTime = 0.5, the step is 10 × 0.2 × 0.5 = 1, so
            // y becomes 9.
            if ((base.transform.position.y - ((base.transform.position.y * 0.2f) * UnityEngine.Time.deltaTime)) <= base.transform.position.x)
            {
                // Building a Vector3 from two values sets z to 0.
                base.transform.position = new UnityEngine.Vector3(base.transform.position.x, base.transform.position.x);
                base.gameObject.SetActive(false);
            }
            else
            {
                base.transform.position = new UnityEngine.Vector3(base.transform.position.x, (base.transform.position.y - ((base.transform.position.y * 0.2f) * UnityEngine.Time.deltaTime)));
            }
        }
        else
        {
            if ((base.transform.position.y + ((base.transform.position.y * 0.2f) * UnityEngine.Time.deltaTime)) >= base.transform.position.x)
            {
                base.transform.position = new UnityEngine.Vector3(base.transform.position.x, base.transform.position.x);
                base.gameObject.SetActive(false);
            }
            else
            {
                base.transform.position = new UnityEngine.Vector3(base.transform.position.x, (base.transform.position.y + ((base.transform.position.y * 0.2f) * UnityEngine.Time.deltaTime)));
            }
        }
    }
}
