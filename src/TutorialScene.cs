/*
 * Animates a tutorial screen in one of three modes chosen by inspector flags. With _Rulepage set,
 * it only hides the MacTutorial objects. With _Nextpressed set, it alternates a tap image between
 * its normal scale and a shrunken pressed scale once a second, swapping the hand objects; Reset,
 * run through Invoke, flips the state and re-arms the next step. Otherwise it rocks a device model
 * through a tilt cycle of left, back, right, back. While doing so it eases a hit marker sideways
 * around its starting x.
 */
using UnityEngine;

public class TutorialScene : GUIItemsManager
{


	public Transform _Device;
	public Transform _HitPosition;
	private Transform mtrDevice;
	private Transform mtrHitposition;

	private float mfHitStartX;

	public enum eRotationdirection
	{
		Dleft,
		Dright,
		Dback,
		Dbackright
	}


	public eRotationdirection meStatea = eRotationdirection.Dleft;
	/// <summary>
	/// Degrees per second for the device tilt; it also widens the Dback arrival window.
	/// </summary>
	public int miAngularVelocity = 100;
	private float mf_Speed = 1f;
	
	//For others
	public GameObject _GoPresshand;
	public GameObject _GoNormalhand;
	public Transform _GoTabimage;
	/// <summary>
	/// The initial sizes of one and zero are replaced by inspector values. Start hides each
	/// MacTutorial entry, and a null entry would throw.
	/// </summary>
	public GameObject [] MacTutorial= new GameObject[1];
	public GameObject [] MobileDeviceTutorial = new GameObject[0];
	public enum ePressCondition
	{
		Normal,
		Pressed
	}
	public ePressCondition mePressState = ePressCondition.Normal;
	
	/// <summary>
	/// Cleared when a press step starts and set again by Reset one second later.
	/// </summary>
	private bool mbAnimation = true;

	private Vector3 mvTabImageScale;
	private Vector3 mvTabImagePressedScale;
	public float _ScaleMultiplier = 0.5f;
	
	private Transform mtrTabimage;
	
	public bool _Nextpressed;

	public bool _Rulepage;
	void Start ()
	{
		// This runs before the _Rulepage check, so rule pages hide these objects too.
		for(int j = 0 ; j <= MacTutorial.Length - 1; j++)
		{
			MacTutorial[j].SetActive(false);
		}

		if(_Rulepage)
			return;

		mtrTabimage = _GoTabimage.transform;
		_GoPresshand.SetActive(false);
		mvTabImageScale = mtrTabimage.localScale;
		// The pressed scale shrinks x and y by _ScaleMultiplier and keeps z. With 0.5, a scale of
		// (2,2,1) becomes (1,1,1).
		mvTabImagePressedScale = new Vector3(mvTabImageScale.x * _ScaleMultiplier , mvTabImageScale.y * _ScaleMultiplier , mvTabImageScale.z);
		
		// The device and hit transforms are cached only here. The tilt branch of Update therefore
		// relies on _Nextpressed having been false at Start.
		if(!_Nextpressed)
		{
			print ("--------");
			mtrDevice = _Device.transform;
			mtrHitposition = _HitPosition.transform;
			mfHitStartX = mtrHitposition.position.x;
		}
	}
	
	void Update()
	{
		if(_Rulepage)
			return;


		if(_Nextpressed)
		{
			if(mbAnimation) //Resolve multiple animation call
			{
				mbAnimation = false;
				 
				// The current state is shown now, and Reset switches it after 1 second. The image
				// therefore alternates Normal, Pressed, Normal at one-second steps.
				switch(mePressState)
				{
				case ePressCondition.Normal:
					mtrTabimage.localScale = mvTabImageScale;
					_GoPresshand.SetActive(false);
					_GoNormalhand.SetActive(true);
					Invoke("Reset",1f);
					break;
					
					
					
				case ePressCondition.Pressed:
					mtrTabimage.localScale = mvTabImagePressedScale;
					_GoPresshand.SetActive(true);
					_GoNormalhand.SetActive(false);
					Invoke("Reset",1f);
					break;
					
				}
			}
		}
		
		if(_Nextpressed)
			return;

		
		switch(meStatea)
		{
			
		// Each tilt state also eases the hit marker toward mfHitStartX + 0.1, mfHitStartX - 0.1 or
		// mfHitStartX at 0.05 units per second.
		case eRotationdirection.Dleft:
			
			// Euler z reads back in 0 to 360, so moving from 0 toward -30 reads about 358.3 after
			// one step at 100°/s and 60 fps. The angle keeps falling from there, and the first
			// reading at or below 330 switches to Dback.
			mtrDevice.eulerAngles = new Vector3(mtrDevice.eulerAngles.x,mtrDevice.eulerAngles.y,Mathf.MoveTowards(mtrDevice.eulerAngles.z,
			                                                                                                       -30,miAngularVelocity*Time.deltaTime));
			mtrHitposition.position = new Vector3(Mathf.MoveTowards(mtrHitposition.position.x,mfHitStartX + 0.1f ,0.05f*Time.deltaTime),
			                                      mtrHitposition.position.y,mtrHitposition.position.z);
			if(mtrDevice.eulerAngles.z <= 330)
			{
				if(mtrDevice.eulerAngles.z >= 20)
				{
					meStatea = eRotationdirection.Dback;
				}
			}
			break;
			
		case eRotationdirection.Dright:
			
			// The angle climbs from near 0 toward 30 and switches to Dbackright once the reading
			// reaches 30.
			mtrDevice.eulerAngles = new Vector3(mtrDevice.eulerAngles.x,mtrDevice.eulerAngles.y,Mathf.MoveTowards(mtrDevice.eulerAngles.z,
			                                                                                                      30,miAngularVelocity*Time.deltaTime));
			mtrHitposition.position = new Vector3(Mathf.MoveTowards(mtrHitposition.position.x,mfHitStartX - 0.1f ,0.05f*Time.deltaTime),
			                                      mtrHitposition.position.y,mtrHitposition.position.z);
			if(mtrDevice.eulerAngles.z >= 30)
				meStatea = eRotationdirection.Dbackright;
			break;
			
		case eRotationdirection.Dback:
			
			// A target of 360 reads back as 0, so the angle rises from about 330 and wraps to
			// small values near the end.
			mtrDevice.eulerAngles = new Vector3(mtrDevice.eulerAngles.x,mtrDevice.eulerAngles.y,Mathf.MoveTowards(mtrDevice.eulerAngles.z,
			                                                                                                      360,miAngularVelocity*Time.deltaTime));
			mtrHitposition.position = new Vector3(Mathf.MoveTowards(mtrHitposition.position.x,mfHitStartX - 0.0f ,0.05f*Time.deltaTime),
			                                      mtrHitposition.position.y,mtrHitposition.position.z);
			// The lower bound of 0 keeps an exact reading of 0 from counting as back at the
			// centre; the window reaches a frame's step past 3, so the next reading still falls in it.
			if(mtrDevice.eulerAngles.z > 0)
			{
				if(mtrDevice.eulerAngles.z <= 3 + miAngularVelocity*Time.deltaTime)
				{
					meStatea = eRotationdirection.Dright;
				}
			}
			break;
			
		case eRotationdirection.Dbackright:
			
			// MoveTowards stops exactly at 0, which the equality check below relies on to return
			// to Dleft.
			mtrDevice.eulerAngles = new Vector3(mtrDevice.eulerAngles.x,mtrDevice.eulerAngles.y,Mathf.MoveTowards(mtrDevice.eulerAngles.z,
			                                                                                                      0,miAngularVelocity*Time.deltaTime));
			mtrHitposition.position = new Vector3(Mathf.MoveTowards(mtrHitposition.position.x,mfHitStartX - 0f ,0.05f*Time.deltaTime),
			                                      mtrHitposition.position.y,mtrHitposition.position.z);
			if(mtrDevice.eulerAngles.z == 0f)
				meStatea = eRotationdirection.Dleft;
			break;
			
		}
	}

	/// <summary>
	/// Invoked one second after each press step. It flips the press state and re-arms mbAnimation
	/// so the next Update shows the other look.
	/// </summary>
	private void  Reset()
	{
		
		mbAnimation = true;
		if(mePressState == ePressCondition.Normal)
			mePressState = ePressCondition.Pressed;
		else
			mePressState = ePressCondition.Normal;
		
	}
}
