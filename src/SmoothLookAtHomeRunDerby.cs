using UnityEngine;

/// <summary>
/// Turns this camera toward the hit ball each frame, easing in for _TimeInterval seconds and then
/// leading along the launch direction while time runs at double speed.
/// </summary>
public class SmoothLookAtHomeRunDerby : MonoBehaviour
{
	public Transform target;
	Rigidbody mr_Target;
	float mfTime;
	Quaternion rotation;
	public float damping =  6f;
	public BallControlsHomeRunDerby _BallControls;
	float mfInitialDamping;
	public float _IncreseDamping = 0.01f;
	public enum CameraFollowCondition{NormalLookAt, NormalBackLookAt}
	Vector3 mvLaunchDirection;

	public CameraFollowCondition _CameraFollowCondition;
	public float _TimeInterval = 0.5f;
	Transform _transform;
	bool mbTimeSpedUp;
	void Update () 
	{

		if(target)
		{
			

		if(_CameraFollowCondition.Equals(CameraFollowCondition.NormalLookAt) && GameManagerHomeRunDerby.instance._CameraLookAt.Equals(GameManagerHomeRunDerby.CameraLookAt.LookAt))
		{
			// mfTime is reset in Start and OnEnable, so this window is timed from when the camera
			// was last enabled.
			if(Time.time - mfTime < _TimeInterval)
			{
				rotation = Quaternion.LookRotation (target.position - mvLaunchDirection *20*Time.deltaTime - _transform.position);
				_transform.rotation = Quaternion.Slerp(_transform.rotation, rotation, Time.deltaTime*5);
			}
			else
			{
					damping+=_IncreseDamping;
					// damping grows by _IncreseDamping every frame, so the aim point drifts
					// further along mvLaunchDirection the longer the ball flies.
					rotation = Quaternion.LookRotation (target.position - mvLaunchDirection *20*Time.deltaTime + mvLaunchDirection * damping *Time.deltaTime - _transform.position);
					_transform.rotation = Quaternion.Slerp(_transform.rotation, rotation, Time.deltaTime*5);
					if(!mbTimeSpedUp)
					{
						// mbTimeSpedUp makes this run once per enable; timeScale stays at 2 after
						// this object is disabled, since nothing here sets it back.
						Time.timeScale = 2.0f;
						mbTimeSpedUp = true;
					}
			}
		}
		else if(_CameraFollowCondition.Equals(CameraFollowCondition.NormalBackLookAt) && target && GameManagerHomeRunDerby.instance._CameraLookAt.Equals(GameManagerHomeRunDerby.CameraLookAt.LookAt))
		{
			
			// The back view turns five times slower than the normal view (Slerp factor 1 against
			// 5) and rises while it turns.
			if(Time.time - mfTime < _TimeInterval)
			{
				rotation = Quaternion.LookRotation (target.position - mvLaunchDirection * 2*Time.deltaTime - _transform.position);
				_transform.rotation = Quaternion.Slerp(_transform.rotation, rotation, Time.deltaTime*1);
				_transform.Translate(0,10*Time.deltaTime,0);
			}
			else
			{
				damping+=_IncreseDamping;
				rotation = Quaternion.LookRotation (target.position - mvLaunchDirection *2*Time.deltaTime + mvLaunchDirection * damping *Time.deltaTime - _transform.position);
				_transform.rotation = Quaternion.Slerp(_transform.rotation, rotation, Time.deltaTime*1);
				if(!mbTimeSpedUp)
				{
					Time.timeScale = 2.0f;
					mbTimeSpedUp = true;
				}
				_transform.Translate(0,5*Time.deltaTime,0);
			}
		}
		}
	}

	void Awake()
	{
		_transform = transform;
		// Keeps the Inspector value so OnEnable can undo the growth that Update adds to damping.
		mfInitialDamping = damping;
	}

	void Start () 
	{
		mfTime = Time.time;
		if(target)
		mb_assignObject = true;
	}

	void OnEnable()
	{
		GameManagerHomeRunDerby.instance._CameraLookAt = GameManagerHomeRunDerby.CameraLookAt.LookAt;
		mfTime = Time.time;
		damping = mfInitialDamping;
		mbTimeSpedUp = false;
		if(target)
		mb_assignObject = true;
	}

	bool mb_assignObject;
	/// <summary>
	/// Must run after target holds a Rigidbody that is already moving; a zero velocity gives a zero
	/// mvLaunchDirection and the camera aims straight at the ball.
	/// </summary>
	public void Init()
	{
		mr_Target = target.GetComponent<Rigidbody>();
		mvLaunchDirection = mr_Target.velocity.normalized;
	}

	void OnDisable()
	{
		GameManagerHomeRunDerby.instance._CameraLookAt = GameManagerHomeRunDerby.CameraLookAt.LookAt;
	}
}
