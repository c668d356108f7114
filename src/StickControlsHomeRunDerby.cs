/*
 * Moves this object inside the rectangle set by _XMinValue.._XMaxValue and _YMinValue.._YMaxValue
 * by following changes in device tilt. At most once per _TimeInterval, Update compares a new tilt
 * sample with the previous one, scales the change by _Speed and the frame time, ignores changes
 * under _MinNotEffectedDiffrence and moves by a tenth of it. Devices with a gyroscope read
 * Input.gyro.gravity; others read angles from GyrometerWithAccelerometer.instance. MacControl and
 * SetOnEnable drive the same position from the mouse.
 */
using UnityEngine;
public class StickControlsHomeRunDerby : MonoBehaviour {


	Vector3 mvStickPrePosition;
	Vector3 mvRestetStickValue;
	Transform _transform;
	public float _XMinValue,_XMaxValue,_YMinValue,_YMaxValue;
	public float _MaxXDifference=0.01f,_MaxYDifference=0.01f,_MaxZDifference=0.01f;
	public GUIText _X,_Y,_Z;
	float mfXVariance,mfYVariance;
	float testx,testy;
	float _ScreenHeight,_ScreenWidth;
	float xSaveControls=0.1f;
	float ySaveControls=0.1f;
	float zSaveControls=0.1f;
	public enum AcceControls{YControls,ZControls}
	int i;
	float mfLastSampleTime;
		public float _TimeInterval=0.01f;
		public float _MinNotEffectedDiffrence=0.001f;
	
	public enum CollisionStay{NotContacts,Contacts}
	public enum CollisionWithBase{NotContacts,Contacts}
	public CollisionStay _CollisionStay;
	public CollisionWithBase _CollisionWithBase;
	float preX;
	float postX;
	float XDifference;
	float preY;
	float postY;
	float YDifference;
	float preZ;
	float postZ;
	float ZDifference;

	public AcceControls _AcceControls;
	public float _Speed = 2000;
	public float _XDifference;
	public float _YDifference;
	float mfTime;
	float mfXStep;
	float mfYStep;
	float x,y;
	GyrometerWithAccelerometer _GyrometerWithAccelerometer;
		float migyrogravity;
	void Start () 
	{
		// Read once, so the non-gyroscope branch of Update uses whatever instance held when Start
		// ran.
		_GyrometerWithAccelerometer =GyrometerWithAccelerometer.instance;
		_transform = transform;
		mvStickPrePosition = _transform.position;
		mvRestetStickValue = _transform.position;
		mfTime = Time.time;
		// The first samples are taken here, so the first change in Update is measured from the
		// tilt at start and not from zero.
		Input.gyro.enabled = true;
		postX = migyrogravity = Input.gyro.gravity.x;
		postY = Input.gyro.gravity.y;
		postZ = Input.gyro.gravity.z;
	}

	void Update () 
	{
		if(SystemInfo.supportsGyroscope)
		{   
		Input.gyro.enabled = true;
		if(Time.time-mfLastSampleTime > _TimeInterval)
		 { 
			mfLastSampleTime = Time.time;
			 	preX = postX;
				postX = Input.gyro.gravity.x;
				XDifference = postX - preX;
			// Example: gravity.x going from 0.20 to 0.25 gives 0.05; times _Speed 2000 and a 0.016
			// s frame that is 1.6, above the 0.001 threshold, so the step is 0.16 units.
			mfXVariance = XDifference * _Speed * Time.deltaTime;
		    if(_AcceControls.Equals(AcceControls.YControls))
				{
				 // The unused axis is refreshed into both pre and post, so after a switch to
				 // ZControls the first z difference is measured from a recent sample instead of a
				 // stale one; the else branch does the same for y.
				 preZ = Input.gyro.gravity.z;
				postZ = Input.gyro.gravity.z;
				   preY = postY;
				 	postY = Input.gyro.gravity.y;
				 	YDifference = postY - preY;
					mfYVariance = YDifference * _Speed * Time.deltaTime;
				}
		    else
				{
				preY = Input.gyro.gravity.y;
				postY = Input.gyro.gravity.y;
				 preZ = postZ;
					postZ =Input.gyro.gravity.z;
					ZDifference = postZ - preZ;
					mfYVariance = -ZDifference * _Speed * Time.deltaTime;
				}
		    
				 
				 if(Mathf.Abs(mfXVariance)>_MinNotEffectedDiffrence)
			{
					mfXStep =  mfXVariance/10;
				}
				else
				{
					mfXStep = 0;   
				}
				// The target is clamped to the x range, and MoveTowards limits the move to
				// 5000*deltaTime, about 80 units at a 0.016 s frame.
				x = Mathf.MoveTowards(_transform.position.x,Mathf.Clamp(_transform.position.x+mfXStep,_XMinValue,_XMaxValue),5000*Time.deltaTime);
				
				if(Mathf.Abs(mfYVariance)>_MinNotEffectedDiffrence)
				{
					mfYStep =  mfYVariance/10;
				}
				else
				{
					mfYStep = 0;   
				} 
				 y = Mathf.MoveTowards(_transform.position.y,Mathf.Clamp(_transform.position.y+mfYStep,_YMinValue,_YMaxValue),5000*Time.deltaTime);
				
				_transform.position = new Vector3 (x, y , _transform.position.z);
		}
		     // Checked every frame, not only on sample frames: acceleration.y below -0.5 makes the
		     // next sample drive vertical motion from the z axis, with its sign flipped.
		     if(Input.acceleration.y < -0.5f)
				{
					_AcceControls = AcceControls.ZControls;
				}
				else
				{
					_AcceControls = AcceControls.YControls;
				}
		}
		else
		{
			if(Time.time-mfLastSampleTime > _TimeInterval)
			{ 
				mfLastSampleTime = Time.time;
				preX = postX;
				// Without a gyroscope the helper's angles, divided by 1000, go through the same
				// difference scheme.
				postX = _GyrometerWithAccelerometer.angle.x/1000;
				XDifference = postX - preX;
				if(_AcceControls.Equals(AcceControls.YControls))
				{
					preZ = _GyrometerWithAccelerometer.angle.z/1000;
					postZ = _GyrometerWithAccelerometer.angle.z/1000;
					preY = postY;
					postY = _GyrometerWithAccelerometer.angle.y/1000;
					YDifference = postY - preY;
					mfYVariance = YDifference * _Speed * Time.deltaTime;
				}
				else
				{
					preY = _GyrometerWithAccelerometer.angle.y/1000;
					postY = _GyrometerWithAccelerometer.angle.y/1000;
					preZ = postZ;
					postZ = _GyrometerWithAccelerometer.angle.z/1000;
					ZDifference = postZ - preZ;
					mfYVariance = -ZDifference * _Speed * Time.deltaTime;
				}
				
				mfXVariance = XDifference * _Speed * Time.deltaTime;
				x = _transform.position.x;
				y = _transform.position.y;
				// A move is allowed inside the range, or from outside only back toward it; the
				// target may exceed the bounds by 0.15, and this test then lets the stick return,
				// e.g. at _XMaxValue + 0.1 only a negative variance moves x.
				if((_transform.position.x>_XMinValue&&_transform.position.x<_XMaxValue)||(_transform.position.x <_XMinValue&&mfXVariance>0) || (_transform.position.x >_XMaxValue&&mfXVariance<0))
				{
					if(Mathf.Abs(mfXVariance)>_MinNotEffectedDiffrence)
					{
						mfXStep =  mfXVariance/10;
					}
					else
					{
						mfXStep = 0;   
					}
					x = Mathf.MoveTowards(_transform.position.x,Mathf.Clamp(_transform.position.x+mfXStep,_XMinValue-0.15f,_XMaxValue+0.15f),5000*Time.deltaTime);
					
				}
				// y tests against bounds pulled in by 0.1 but clamps to the exact bounds; with
				// _YMaxValue 5 and y at 4.95, only a negative variance moves it.
				if((_transform.position.y>_YMinValue+0.1f && _transform.position.y<_YMaxValue-0.1f)||(_transform.position.y <_YMinValue+0.1f&&mfYVariance>0) || (_transform.position.y >_YMaxValue-0.1f&&mfYVariance<0))
				{
					if(Mathf.Abs(mfYVariance)>_MinNotEffectedDiffrence)
					{
						mfYStep =  mfYVariance/10;
					}
					else
					{
						mfYStep = 0;   
					} 
					y = Mathf.MoveTowards(_transform.position.y,Mathf.Clamp(_transform.position.y+mfYStep,_YMinValue,_YMaxValue),5000*Time.deltaTime);
				}
				
				_transform.position = new Vector3 (x, y , _transform.position.z);
			}
			if(Input.acceleration.y < -0.5f)
			{
				_AcceControls = AcceControls.ZControls;
			}
			else
			{
				_AcceControls = AcceControls.YControls;
			}
			
			
		}
	}

	void MacControl()
	{
		// When the manager flags _isStickimagerendered, SetOnEnable recentres on the cursor once
		// and the flag is cleared.
		if(GameManagerHomeRunDerby.instance._isStickimagerendered){
			SetOnEnable();
			GameManagerHomeRunDerby.instance._isStickimagerendered = false;
		}
		if((Time.time-mfLastSampleTime) > _TimeInterval)
		{
			mfLastSampleTime = Time.time;
			preX = postX;
			postX= Input.mousePosition.x;
			// The step is kept between samples, so the same mouse delta is applied again on each
			// frame until the next sample.
			mfXStep =(postX - preX)*_ScreenWidth;
			preY = postY;
			postY = Input.mousePosition.y;
			mfYStep = (postY - preY)*_ScreenHeight;
			
			
		}	
		x = Mathf.MoveTowards(_transform.position.x,Mathf.Clamp(_transform.position.x+mfXStep,_XMinValue,_XMaxValue),6000*Time.deltaTime);
		
		y = Mathf.MoveTowards(_transform.position.y,Mathf.Clamp(_transform.position.y+mfYStep,_YMinValue,_YMaxValue),6000*Time.deltaTime);
		
		_transform.position = new Vector3(x,y,_transform.position.z);
		
		
	}
	float xdifferenceonEnable;
	float ydifferenceonEnable;
	public void SetOnEnable()
	{
	   _transform = transform;
	   // Example: width 800, cursor x 500, _ScreenWidth 0.01 gives (400 - 500) * 0.01 = -1, so x
	   // grows by 1; a cursor right of centre moves the stick right.
	   xdifferenceonEnable = (Screen.width*0.5f-Input.mousePosition.x)*_ScreenWidth;
	   ydifferenceonEnable =(Screen.height*0.5f-Input.mousePosition.y)*_ScreenHeight;
		
	_transform.position = new Vector3(_transform.position.x-xdifferenceonEnable,_transform.position.y-ydifferenceonEnable,_transform.position.z);
}


}
