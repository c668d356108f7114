/*
 * Resizes the object to fill the camera's view on the chosen axes, at depth units beyond the near
 * clip plane.
 */
using UnityEngine;

public class SetFront : MonoBehaviour {
	
	public bool _SetXScale;
	public bool _SetYScale;
	public GameObject activeCamera;
	public float depth = 5;
	
	
	private float XscaleFActor;
	private float YscaleFactor;
	private Transform _transform;
	
	// Use this for initialization
	void Start () {
		
		float distanceToCamera;
		float viewHeight;
		const float degreesToRadians = Mathf.PI/180.0f;
		
		_transform = transform;
		
		distanceToCamera = activeCamera.GetComponent<Camera>().nearClipPlane + depth;
		
		// Gives the view height at distance d as 2·d·tan(fov/2); for example, fov 60, near 0.3 and
		// depth 5 give d = 5.3 and a height of about 6.12.
		viewHeight = Mathf.Tan(activeCamera.GetComponent<Camera>().fieldOfView * degreesToRadians * 0.5f) * distanceToCamera * 2; 
		
		
		if(_SetXScale)
		{
			// Width is the height times the aspect, so 6.12 at 16:9 gives about 10.88.
			XscaleFActor = viewHeight*activeCamera.GetComponent<Camera>().aspect;
		}
		else
		{
			XscaleFActor = _transform.localScale.x;
		}
		
		if(_SetYScale)
		{
			
			YscaleFactor = viewHeight;
		}
		else
		{
			YscaleFactor = _transform.localScale.y;
		}
		
		
		_transform.localScale = new Vector3(XscaleFActor,YscaleFactor,_transform.localScale.z);
		
		
		
	}
	
}
