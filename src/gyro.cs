using UnityEngine;

/// <summary>
/// A placeholder component that currently does nothing in either method.
/// </summary>
public class gyro : MonoBehaviour
{

	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{

	}
}
