/*
 * Scales this object once at Start to fill the view of activeCamera at depth units beyond its near
 * clip plane, on the axes picked by _SetXScale and _SetYScale.
 */
using UnityEngine;

public class SetFrontNew : MonoBehaviour
{
	public bool _SetXScale;
	public bool _SetYScale;


	public GameObject activeCamera;
	float XscaleFActor;
	float YscaleFactor;
	public float depth = 5;

	private Transform _transform;

	// Use this for initialization
	void Start()
	{
		_transform = transform;
		float height;
		float distance = activeCamera.GetComponent<Camera>().nearClipPlane + depth;
		// Frustum height at that distance is 2·tan(fov/2)·distance, and the width is that height
		// times aspect.
		height = Mathf.Tan(activeCamera.GetComponent<Camera>().fieldOfView * Mathf.Deg2Rad * 0.5f) * distance * 2;

		if (_SetXScale)
		{
			XscaleFActor = height * activeCamera.GetComponent<Camera>().aspect;
		}
		else
		{
			XscaleFActor = _transform.localScale.x;
		}
		if (_SetYScale)
		{
			YscaleFactor = height;
		}
		else
		{
			YscaleFactor = _transform.localScale.y;
		}

		_transform.localScale = new Vector3(XscaleFActor, YscaleFactor, _transform.localScale.z);


	}
}
