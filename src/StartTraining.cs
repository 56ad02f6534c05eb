using UnityEngine;

public class StartTraining : MonoBehaviour {


	private void Start()
	{
	}
	
	// Update is called once per frame
	private void Update()
	{
		
	}
}
