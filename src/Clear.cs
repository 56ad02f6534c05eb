/// <summary>
/// While a trigger stays overlapped, destroys colliders tagged Obstacle, Obstacle2 or Neutralized,
/// and deactivates itself after 40 consecutive stay callbacks from other colliders.
/// </summary>
public class Clear : UnityEngine.MonoBehaviour
{
    private int i;

    private void OnTriggerStay(UnityEngine.Collider obj)
    {
        if ((obj.tag == "Obstacle") || (obj.tag == "Obstacle2") || (obj.tag == "Neutralized"))
        {
            UnityEngine.Object.Destroy(obj.gameObject);
            this.i = 0;
        }
        else
        {
            this.i++;
        }
        if (this.i == 40)
        {
            this.i = 0;
            base.gameObject.SetActive(false);
        }
    }
}
