using UnityEngine;

public class RotateBg :MonoBehaviour
{
	private Transform       mtrmytransform;

	// Use this for initialization
	void Start()
	{
		mtrmytransform= gameObject.transform;
	}

	// Update is called once per frame
	void Update()
	{
		// Spins the object about Z at 50 degrees per second, independent of the frame rate.
		mtrmytransform.Rotate(0, 0, 50*Time.deltaTime);
	}
}
