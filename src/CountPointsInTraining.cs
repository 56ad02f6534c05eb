/// <summary>
/// Start and Update are empty, so this component does nothing.
/// </summary>
public class CountPointsInTraining : UnityEngine.MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
    }
}
