/*
 * Reads the device accelerometer every frame and keeps two results. The first is a per-axis change
 * since the previous frame, scaled by 0.1 into _MyGyroMeter. The second is a smoothed angle per
 * axis that eases toward the reading times 360. For x and y, a jump larger than 3 sets a new
 * target angle and resets that axis's sensitivity to 200, which then decays while the angle is
 * below the target. The z axis only records its target. The static instance points at the most
 * recently constructed component.
 */
using UnityEngine;

public class GyrometerWithAccelerometer : MonoBehaviour
{
	float mfAccelerometerPreValueX ;
	float mfAccelerometerPostValueX ;
	
	float mfAccelerometerPreValueY ;
	float mfAccelerometerPostValueY ;
	
	float mfAccelerometerPreValueZ ;
	float mfAccelerometerPostValueZ ;
	
	public float _GyroMeterX ;		
	public float _GyroMeterY ;
	public float _GyroMeterZ ;
	
	public Vector3 _MyGyroMeter ;
	public Vector3 mv_Preangle = Vector3.zero;
	public Vector3 angle = Vector3.zero;
	Vector3 targetangle = Vector3.zero;
	
	bool mbtargetachieved = true;
	bool mbtargetachievedy = true;
	bool mbtargetachievedz = true;
	Vector3 currentangle = Vector3.zero;
	
	float mf_ControlsMinValue = 3f;
	
	float mf_SensivityMax = 200f;
	float mf_SensivityMin = 0;
	float mf_Sensivity ;
	
	float mf_SensivityMaxy = 200f;
	float mf_SensivityMiny = 0;
	float mf_Sensivityy ;
	
	float mf_SensivityMaxz = 200f;
	float mf_SensivityMinz = 0;
	float mf_Sensivityz ;
	
	float smoothspeed = 4f;


    public float hSliderValue;
	
	public static GyrometerWithAccelerometer instance;

	private  GyrometerWithAccelerometer()
	{
		instance = this;
	}
	
	float mfTime;
	
	void Start () 
	{		
	}
	
	void Update () 
	{
		mfAccelerometerPostValueX = Input.acceleration.x;
		// The previous value starts at 0, so the first frame's delta equals the raw reading.
		_GyroMeterX = (mfAccelerometerPostValueX-mfAccelerometerPreValueX);
		mfAccelerometerPreValueX = mfAccelerometerPostValueX;
		
		mfAccelerometerPostValueY = Input.acceleration.y;
		_GyroMeterY = (mfAccelerometerPostValueY-mfAccelerometerPreValueY);
		mfAccelerometerPreValueY = mfAccelerometerPostValueY;
		
		mfAccelerometerPostValueZ = Input.acceleration.z;
		_GyroMeterZ = (mfAccelerometerPostValueZ-mfAccelerometerPreValueZ);
		mfAccelerometerPreValueZ = mfAccelerometerPostValueZ;
		
		_MyGyroMeter = new Vector3((_GyroMeterX)*.1f,(_GyroMeterY)*.1f,(_GyroMeterZ)*.1f);
		
		
		// Scaling by 360 maps a reading of 0.5 to 180.
		currentangle.x = Input.acceleration.x*360f;
		// For x, a new target is taken only when the gap exceeds 3 and the previous target has
		// been reached; the y check below ignores that flag.
		if(Mathf.Abs(angle.x - currentangle.x)>mf_ControlsMinValue && mbtargetachieved)
		{
			mbtargetachieved = false;
		    mf_Sensivity = mf_SensivityMax;
			targetangle.x = currentangle.x;
		}
		// At 60 fps the factor is 4/60, about 0.067, so each frame closes roughly 7% of the gap.
		angle.x = Mathf.Lerp(angle.x,currentangle.x,smoothspeed*Time.deltaTime);
		if(angle.x >= targetangle.x)
		{
			mbtargetachieved = true;
		}
		else if(mf_Sensivity > mf_SensivityMin)
		{
			// Falls by 10 per second, so from 200 it takes 20 seconds to reach 0.
			mf_Sensivity -= 10f * Time.deltaTime;
		}
		else
		{
			mf_Sensivity = mf_SensivityMin;
		}
		
		currentangle.y = Input.acceleration.y*360f;
		if(Mathf.Abs(angle.y - currentangle.y)>mf_ControlsMinValue)
		{
			mbtargetachievedy = false;
		    mf_Sensivityy = mf_SensivityMaxy;
			targetangle.y = currentangle.y;
		}
		angle.y = Mathf.Lerp(angle.y,currentangle.y,smoothspeed*Time.deltaTime);
		if(angle.y >= targetangle.y)
		{
			mbtargetachievedy = true;
		}
		else if(mf_Sensivityy > mf_SensivityMiny)
		{
			mf_Sensivityy -= 10f * Time.deltaTime;
		}
		else
		{
			mf_Sensivityy = mf_SensivityMiny;
		}
		
		
		currentangle.z = Input.acceleration.z*360f;
		// Unlike x and y, z is eased before the threshold check.
		angle.z = Mathf.Lerp(angle.z,currentangle.z,smoothspeed*Time.deltaTime);
		if(Mathf.Abs(angle.z - currentangle.z)>mf_ControlsMinValue)
		{
			mf_Sensivityz = mf_SensivityMaxz;
			targetangle.z = currentangle.z;
			mbtargetachievedz = false;
		}
		if(angle.z >= targetangle.z)
		{
			mbtargetachievedz = true;
		}
	}
}
