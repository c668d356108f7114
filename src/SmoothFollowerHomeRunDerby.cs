using UnityEngine;

/// <summary>
/// Follows a target only while the game manager's camera-follow flag is set; the second object
/// copies this position and looks at the target.
/// </summary>
public class SmoothFollowerHomeRunDerby : MonoBehaviour
{
	public Transform _Target;
	public Transform _VelocityObject;
	public Transform _SecondGameobject;								// This is for to make Second camera in Camera Manager
	public CameraFollow _CameraFollow;								// To stop camera following
	public float _CameraEulerAngle;									// get Camera Euler angle
	public bool _VideoCamera;										// is it Video camera
	public SmoothFollowerHomeRunDerby _SmoothFollower;  			// This is to get component of this same script
	public Transform _SecondryCamera;								// Get Camera from Camera manager
	private Transform _transform;	
	public enum CameraFollow
	{
		Follow,
		NotFollow
	}
	private float mfSpeed = 0;									// Speed variable
	private Vector3 mvBallVelocityDirection;					// To get Direction according to position of ball and transform position of this script
	
	public float _InitialSpeed = 1;								// Initialisation of Speed
	public float _FinalSpeed = 5;								// Final speed when it approach to final move
	public float _InitialToFinalSpeed = 2;						// Speed when it moves from initial to final move
	
	private float mfTime;										// Timer variable
	public float _TimeInterval = 0.1f;							// Time interval

	private int j = 10;											// for update transform of camera particular number of times
	
	private float mfDistance;									// get distance to target
	private Vector3 mvDirection;								// Direction according to target and transform position

	private Vector3 mvBallVelocityDir;
	private float i;
	// Use this for initialization
	void Start ()
	{
		_transform = transform;
		mfTime = Time.time;
	}
	
	// Update is called once per frame
	void Update ()
	{
	    // Nothing is followed until a target is set.
	    if(GameManagerHomeRunDerby.instance._CameraFollow == false || _Target == null)
	    {
	        return;
	    }
		_SecondGameobject.position = _transform.position;
		_SecondGameobject.LookAt(_Target);
		if(Time.time - mfTime > _TimeInterval)
		{
			// After the first interval the angle rises by 0.15 each frame up to about 70, which is
			// about 467 frames, depending on frame rate.
			if(_CameraEulerAngle < 70)
			{
				_CameraEulerAngle += 0.15f;
			}
		}
		else
		{
			// The distance and direction are only worked out during the first interval and are not
			// used in this file.
			mfDistance = Vector3.Distance(_Target.position, _transform.position);
			mvDirection = (_Target.position - _transform.position).normalized;

		}
            _transform.LookAt(_Target.position);
	}
	void OnEnable()
	{
		mfTime = Time.time;
		_CameraEulerAngle = 0;
		// A video camera copies the target from the other follower and is placed 20 units toward
		// -x from the secondary camera, with the same angles.
		if(_VideoCamera)
		{
			_Target = _SmoothFollower.GetComponent<SmoothFollowerHomeRunDerby>()._Target;
			// OnEnable runs before Start the first time, so the transform is cached here too.
			_transform = transform;
			_transform.position = _SecondryCamera.position - new Vector3(20,0,0);
			_transform.eulerAngles = _SecondryCamera.eulerAngles;
		}
	}
}
