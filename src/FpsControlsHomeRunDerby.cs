/*
 * Every interval, picks a random camera rotation type and, when it differs from the previous pick,
 * reverses the speed given to the out-of-gameplay rotator; nothing happens unless _RotateCamera is
 * set.
 */
using UnityEngine;

public class FpsControlsHomeRunDerby : MonoBehaviour {

	
	public enum CameraMode
	{
		GUIMode,
		GamePlayMode,
		None
	}
	
	public enum CameraRotateFeildOfVeiw
	{
		First,
		Second,
		Third,
		Fourth
	}

	public GameObject _BgSoundObject;
	public CameraMode _CameraMode;
	public CameraRotateFeildOfVeiw _CameraRotateFeildOfVeiw;
	
	private float mfTime;

	
	[SerializeField] private float _TimeInterval = 3.0f;
	[Range(0.0f, 20.0f)]
	public float _Speed = 10.0f;
	private int CameraRandomValue;
	
	public CameraRotateOutGamePlayHomeRunDerby _CameraRotateOutGamePlayHomeRunDerby;
	
	[SerializeField]private bool _RotateCamera;
	
	private int miPreRotateTypeValue;
	private int miPostRotateTypeValue;
	private bool mbFirst = true;
	// Use this for initialization
	void Awake() 
	{
		// Starting the timer at the interval instead of zero delays the first pick: with 3
		// seconds, it comes once Time.time passes 6.
		mfTime = _TimeInterval;
		
		if (_RotateCamera)
		{
			_CameraRotateOutGamePlayHomeRunDerby.Speed = _Speed;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		
		if (_RotateCamera)
		{
			if(Time.time - mfTime > _TimeInterval)
			{
				if(mbFirst)
				{
					mbFirst = false;
					
					// The integer Range excludes its upper bound, so picks are 1, 2 or 3.
					CameraRandomValue = Random.Range(1, 4);
					
					miPreRotateTypeValue = CameraRandomValue ;
					
				}
				else
				{
					
					miPreRotateTypeValue = miPostRotateTypeValue;
					CameraRandomValue = Random.Range(1, 4);
					
				}
				
				// The speed is pushed before the sign flip below, so a reversal reaches the
				// rotator only at the next interval.
				_CameraRotateOutGamePlayHomeRunDerby.Speed = _Speed;
				
				mfTime = Time.time;
				
				switch(CameraRandomValue)
				{
				case 1:
					GetComponent<Camera>().fieldOfView = 60.0f;
					miPostRotateTypeValue = 1;
					break;
					
				case 2:
					GetComponent<Camera>().fieldOfView = 60.0f;
					miPostRotateTypeValue = 2;
					break;
				case 3:
					GetComponent<Camera>().fieldOfView = 60.0f;
					miPostRotateTypeValue = 3;
					break;
				}
			
				// On the first pick both values match and nothing flips; afterwards, a pick of 2
				// followed by 3 flips the sign.
				if(miPreRotateTypeValue != miPostRotateTypeValue)
				{
					_Speed = -_Speed;
				}
			}
		}
	}
}
