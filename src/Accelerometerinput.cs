using UnityEngine;

public class Accelerometerinput : MonoBehaviour
{

	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{
		// Moves by the raw tilt every frame without deltaTime, so the speed depends on the frame
		// rate.
		transform.Translate(Input.acceleration.x, Input.acceleration.y, 0);
	}
}
