/*
 * Holds still for _TimeInteraval seconds after Start, then drifts up and sideways in local axes at
 * _Speed and _SpeedX units per second until it is destroyed.
 */
using UnityEngine;

public class UpwardDirectionHomeRunDerby : MonoBehaviour 
{
	public 	float 		_Speed = 20.0f,
	
						_SpeedX = 0.4f,
	
						_TimeInteraval = 1.0f,
						
						_DestroyTime = 1.8f;
						
	private	float		mfTime;
						
	private Transform 	_transform;

	void Start () 
	{
		_transform = transform;
		
		mfTime = Time.time;
	}

	void Update () 
	{
		if(Time.time - mfTime > _TimeInteraval)
		{
			_transform.Translate(_SpeedX * Time.deltaTime,_Speed * Time.deltaTime, 0.0f);
		}
		
		Destroy(gameObject, _DestroyTime);
	}
}
