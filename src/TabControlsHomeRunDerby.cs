/*
 * Turns a screen tap into a bat swing. Update filters the tap by screen position and pause state.
 * HandleTap then checks the shared GameManagerHomeRunDerby hit and shot states, and BallFlick
 * launches the ball when the stick reports contact. Init must run first, because it caches the
 * ball's BallControlsHomeRunDerby, Rigidbody and TrailRenderer, which every launch path uses.
 * BallFlick measures where the ball met the stick and the background circle and picks a camera
 * effect. It then launches at once through CameraEnableAndBallThrowNormal, or freezes the ball and
 * launches after a delay through the CameraEnableAndBallThrow coroutine; both paths clamp a
 * direction angle, set the velocity and choose one of nine camera indices and hit sounds from it.
 */
using UnityEngine;
using System.Collections;

public class TabControlsHomeRunDerby : MonoBehaviour 
{
	
	public	GameObject	_Stick;//sqaure shape
	
	public	GameObject  _StickBg;//circle shape

	public	Transform 	_Player;//Ball Object assign in prefab
	
	/// <summary>
	/// Assigned by Init to the current ball; both launch paths read its transform and scale it.
	/// </summary>
	public	GameObject	_PlayerCreated;//Ball generated after ball fall from air.

	private bool 		Click = false,
						mbThrow = false,
						AfterThrow = false;	
						
	private RaycastHit	hit;
	
	float 				mfXPosition,//Determine X Position of Bat While maping Touch With Object
						mfZPosition;//Determine z Position of Bat While maping Touch With Object
	
	private Transform 	mtrStick;
	
	private Transform 	mtrStickBG;
	
	private float		time;
	
	public	float		_RefreshControlTime = 1f;
						
	public	GameState 	_gameState;
	
	public	Transform	_CreatedPosition;//create position of ball
	
	bool 				mbBallTouch = false;
	
	public	Transform	_TrailObject;//trail object assign in prefab..it will created..in scene hierarchy
	
	public	float		_ThrowSpeed = 100f;
	
	public	float		_TimeInterval = 8f;//determine time inteval if stick click in that time bat object control will avtive.
	
	public	float		_MinSwapeValue = 2.5f,
						_MaxSwapeValue = 10f,
						_BallMinPosition = -8f,
						_BallMaxPosition = -3f;
	
	private	float		mfAngle = 10f;
	
	public	float		_Maxangle = 45f;
						
	public	LayerMask	_layer;//layer of ball
	
	private float		mfSaveXDirectionMovement,
						mfSaveYDirectionMovement,
						mfRatioBetweenXAndYMovement;//some variable for calculation to find diection of ball

	public	bool 		mbReadForThrow = false;
	
	private bool 		mbMousePress = false;
	
	private float 		mfZdirectionVelocity;
	
	private float 		mfDistanceBetweenMaxAndMin;
	
	public 	float 		_MaxAngle = 45f,
						
						_MinVelocityXZ = 20f,
						_MaxVelocityXZ = 30f,
						
						_MinVelocityY = 20f,
						_MaxVelocityY = 25f,
						
						_MinAngle,
						_MinXAngle= 30f,
						_MaxYAngle = 60f,
						_PerfectAngle = 45f;
						
	private	float		mfBallZPositionAtFlick,
						
						mfTimeAtMouseGetDown,
						mfTimeDurationDownAndUp;
						
	public	Camera 		_Camera;//camera of game
	
	public  GameObject  _MainCamera;//camera which shows big ball
	
	public	GameObject	_BallFollowCamera;//camera which follow ball
	
	public	Transform	_BallDropPositionPrediction;//ball hit point
	
	public 	float 		mfMinForce,//ball min force is used to hit

						mf_XEffectCameraMin = -10f,//Ball x positon when hit slow effect camera will enable..this x position is for minmimun position
						
						mf_XEffectCameraMax = 10f,//Ball x positon when hit slow effect camera will enable..this x position is for maximum position
						
						mf_YEffectCameraMin = -10f, //Ball y positon when hit slow effect camera will enable..this y position is for minmimum position
						
						mf_YEffectCameraMax = 10f,//Ball y positon when hit slow effect camera will enable..this y position is for maximum position
						
						_HitEffect = 2.5f;//time interval which slow motion uneffect or effect
						
	public 	StickControlsHomeRunDerby _StickControls;//object which is used to hit..this object contain most important script. in that script when we hit then ball direction will be change
	
	/// <summary>
	/// Local scales of the stick and, times 10, of the background circle, read once in Start.
	/// BallFlick divides contact offsets by them, so the offsets are measured in units of each
	/// shape's size.
	/// </summary>
	private float 		mfXScaleFactor,
	
						mfYScaleFactor,
						
						mfXScaleFactorBg,
						
						mfYScaleFactorBg;
						
	public	GUIText		_Score;
	
	/// <summary>
	/// _xDiff and _xDiffBg hold the horizontal contact offsets on the stick and on the circle,
	/// times 160; their sum is the launch direction angle in degrees. _Minvalue and _Maxvalue set
	/// the range of the distance factor in the normal launch, and SaveBatAndGlovesData sets the two
	/// multipliers.
	/// </summary>
	public	float		_xDiff,
	
						_yDiff,
						
						_xDiffBg,
						
						_yDiffBg,
						
						_Minvalue = 1f,
						
						_Maxvalue =1.2f,
						
						_BatMultipliyer = 1f,
						
						_GloveMultipliyer = 1f;
	
	public 	CameraEffectAccordingToShot _CameraEffectAccordingToShot; //this camera effect variable is determine which camera effect will be done on since hit
	
	/// <summary>
	/// Camera treatment of a hit; BallFlick picks one and its second switch routes it to a launch
	/// path.
	/// </summary>
	public 	enum CameraEffectAccordingToShot : int
	{
		Normal = 0,
		SlowEffect,
		ParticleEffect,
		SlowEffectWithTime
		
	}
	
	public 	enum GameState : int
	{
		Play = 0,
		PlaySecond,
		Pause,
		Resume,
		Restart,
		GameOver
	};
	
	//variable which used to calculate worng throw of ball 
	
	private float 		mf_ThrowingAngle,
	
						mf_ThrowingYVelocity,
						
						mf_DegToRad,
						
						mf_DirectionAngle,
						
						ThrowSpeedY,
						
						ThrowSpeedXZ;
	
	public	GameObject 	_StickObject;
	
	public	Transform 	_NormalParticle;
	
	/// <summary>
	/// Equals |YDifference| times 20, so it grows as contact moves away from the stick's vertical
	/// centre; both launch paths lower the launch speed by it.
	/// </summary>
	private float		mf_OffCentreFactor;
	
	public	AudioClip[] _hitSound;
	
	public	GameLevelManagerHomeRunDerby	_GameLevelManager;
	
	/// <summary>
	/// Touch limits set in Start; mf_DistanceFactor is recomputed at each normal launch.
	/// </summary>
	private float 		mf_DistanceFactor,
						mfTouchLimitX,
						mfTouchLimitY;

	//variable which is used to refer another scripts
	BallControlsHomeRunDerby	m_BallControlsHomeRunDerby;
	Rigidbody 			m_Rigidbody;
	TrailRenderer 		m_TrailRenderer;

	float Screenheight = 0f;

	/// <summary>
	/// Caches screen size, scales, multipliers and transforms before any tap is handled.
	/// </summary>
	void Start ()
	{	
		Screenheight = Screen.height;
		
		mfDistanceBetweenMaxAndMin = _BallMaxPosition-_BallMinPosition;
		
		mfXScaleFactor = _StickControls.gameObject.transform.localScale.x;
		mfYScaleFactor = _StickControls.gameObject.transform.localScale.y;
		mfXScaleFactorBg = _StickBg.transform.localScale.x*10;
		mfYScaleFactorBg = _StickBg.transform.localScale.y*10;
		
		SaveBatAndGlovesData();
		
		// Limits are 93% of screen width and height, e.g. 1785.6 by 1004.4 pixels on a 1920 by
		// 1080 screen.
		mfTouchLimitX = 18.6f*Screen.width/20;
		mfTouchLimitY = 18.6f*Screen.height/20;
		
		mf_DegToRad = Mathf.Deg2Rad;
		
		mtrStick = _Stick.transform;
		mtrStickBG = _StickBg.transform;
	}
	
	/// <summary>
	/// Reacts only in the frame the primary button or touch goes down, so holding it gives no
	/// repeat swing.
	/// </summary>
	void Update ()
	{
		if(Input.GetMouseButtonDown(0))
		{
			// Rejects a tap only when it is beyond both limits, i.e. in the top-right corner
			// region.
			if(Input.mousePosition.y<mfTouchLimitY || Input.mousePosition.x<mfTouchLimitX)
			{
				if(GameManagerHomeRunDerby.instance._gameState!=GameManagerHomeRunDerby.GameState.Pause)
				{
					// Ignores the top tenth of the screen, e.g. y of 972 or more on a 1080-pixel
					// screen, since Unity counts mouse y up from the bottom.
					if(Input.mousePosition.y < Screenheight - 0.1f*Screenheight)
					{
						mbMousePress = true;

						HandleTap();
					}
				}
			}
		}
	}
	
	//this method will be used to hit ball and determine what will be camera effect and what will be camera changes.
	void BallFlick() 
	{
		if(_PlayerCreated.gameObject!=null)
		{
			// A ball already in the fall state cannot be hit.
			if(m_BallControlsHomeRunDerby._BallState!=BallControlsHomeRunDerby.BallState.fall)
			{	
				
				GameManagerHomeRunDerby.instance._GameOverTime = GameManagerHomeRunDerby.GameOverTime.ReadyForGameOverState;
				
				m_BallControlsHomeRunDerby._BallHitted = true;
				
				_StickObject.GetComponent<Renderer>().enabled = false;
				
				// Vertical offset of the ball's contact point (hit1 on the ball controller) from
				// the stick centre, in stick heights, written to _StickControls.
				_StickControls._YDifference = ((m_BallControlsHomeRunDerby.hit1.point.y - mtrStick.position.y)/mfYScaleFactor);

				// Launch elevation is 45 degrees at the centre plus 40 per unit of offset, e.g. a
				// YDifference of 0.1 gives 49 degrees and an off-centre factor of 2.
				mf_ThrowingAngle = (_StickControls._YDifference*40)+_PerfectAngle;

				mf_OffCentreFactor = Mathf.Abs(_StickControls._YDifference*20);
				
				// A contact 0.05 stick widths right of centre gives 8; hit2 against the circle
				// adds a second term in the same way.
				_xDiff = 160*((m_BallControlsHomeRunDerby.hit1.point.x - mtrStick.position.x)/mfXScaleFactor);
				
				_xDiffBg = 160*((m_BallControlsHomeRunDerby.hit2.point.x - mtrStickBG.position.x)/mfXScaleFactorBg);
				
				m_TrailRenderer.enabled = true;
				
				// Only hits inside both the X and Y windows (±10 by default) get a special camera
				// effect; all others use Normal.
				if((_StickControls._YDifference > mf_YEffectCameraMin) && (_StickControls._YDifference < mf_YEffectCameraMax) && (_xDiff > mf_XEffectCameraMin) && (_xDiff < mf_XEffectCameraMax))
				{
					
					int randomValue = Random.Range(1,3);//here i choose random number 1 or 2. 1 = SlowEffect, 2 = ParticleEffect
					
					
					switch(randomValue)
					{
						case 1 : 	_CameraEffectAccordingToShot = CameraEffectAccordingToShot.SlowEffect;
									break;
									
						case 2 : 	_CameraEffectAccordingToShot = CameraEffectAccordingToShot.ParticleEffect;
									break;
						
						case 3 : 	_CameraEffectAccordingToShot = CameraEffectAccordingToShot.SlowEffectWithTime;
									break;
					}
				}
				else
				{
					_CameraEffectAccordingToShot = CameraEffectAccordingToShot.Normal;	
				}
				
				// Normal launches at once. The other effects make the ball kinematic so it hangs
				// in place, hide the player, stop the timer and start an effect camera; the
				// coroutine then launches after _HitEffect seconds.
				switch(_CameraEffectAccordingToShot)
				{
					case CameraEffectAccordingToShot.Normal : CameraEnableAndBallThrowNormal();
																break;
						
					case CameraEffectAccordingToShot.SlowEffect : GameManagerHomeRunDerby.instance.EnableSlowEffectCamera(_PlayerCreated.gameObject);
																	m_Rigidbody.isKinematic = true;
																	AnimationHandlerHomeRunDerby.instance.PlayerEnable(false);
																	GameManagerHomeRunDerby.instance._isPausetime = false;
																	
																	StartCoroutine(CameraEnableAndBallThrow(_HitEffect));
																	
																	GameManagerHomeRunDerby.instance._TimeRunning = GameManagerHomeRunDerby.TimeRunning.None;
																break;
						
					case CameraEffectAccordingToShot.ParticleEffect : GameManagerHomeRunDerby.instance.EnableParticleCameraEffect(_PlayerCreated.gameObject);
																	  m_Rigidbody.isKinematic = true;
																	  AnimationHandlerHomeRunDerby.instance.PlayerEnable(false);
																	  GameManagerHomeRunDerby.instance._isPausetime = false;
																	  
																	  StartCoroutine(CameraEnableAndBallThrow(_HitEffect));
																	  
																	  GameManagerHomeRunDerby.instance._TimeRunning = GameManagerHomeRunDerby.TimeRunning.None;
																break;
						
					case CameraEffectAccordingToShot.SlowEffectWithTime : GameManagerHomeRunDerby.instance.EnableParticleCameraEffect(_PlayerCreated.gameObject);
																		  m_Rigidbody.isKinematic = true;
																		  AnimationHandlerHomeRunDerby.instance.PlayerEnable(false);
																		  GameManagerHomeRunDerby.instance._isPausetime = false;
																		  
																		  StartCoroutine(CameraEnableAndBallThrow(_HitEffect));
																		  
																		  GameManagerHomeRunDerby.instance._TimeRunning = GameManagerHomeRunDerby.TimeRunning.None;
																break;
				}
			}
		}
	}
	
	/// <summary>
	/// Resumes the timer and physics after the delay, then launches using the offsets BallFlick
	/// stored, so BallFlick must set _xDiff, _xDiffBg and mf_OffCentreFactor first.
	/// </summary>
	IEnumerator CameraEnableAndBallThrow(float pWaitTime)
	{
		yield return new WaitForSeconds(pWaitTime);
		
		GameManagerHomeRunDerby.instance._TimeRunning = GameManagerHomeRunDerby.TimeRunning.Running;
		
		m_Rigidbody.isKinematic = false;
		
		m_BallControlsHomeRunDerby._BallState = BallControlsHomeRunDerby.BallState.Hit;
		
		// Sums both offsets and clamps the result to ±60 degrees. The velocity then gets a
		// vertical speed of 45 minus the off-centre factor, and the same horizontal speed split by
		// the angle; e.g. angle 30 and factor 2 give about (21.5, 43, 37.2).
		mf_DirectionAngle = _xDiff+_xDiffBg;
		
		if(mf_DirectionAngle > 60f)//make compare for max value on x
		{
			mf_DirectionAngle = 60f;
		}
		else if(mf_DirectionAngle < -60f)//make compare for minimun value on x
		{
			mf_DirectionAngle = -60f;
		}
		
		//adding veocity to hited ball
		m_Rigidbody.velocity = new Vector3((45-mf_OffCentreFactor)*Mathf.Sin(mf_DirectionAngle*mf_DegToRad),45-mf_OffCentreFactor,(45-mf_OffCentreFactor)*Mathf.Cos(mf_DirectionAngle*mf_DegToRad));
		
		AnimationHandlerHomeRunDerby.instance.BatterHitAnimation();
		
		_Stick.GetComponent<Renderer>().enabled = false; //enable and disable renderer

		// Doubles ball size and trail width; the normal path scales by 1.5 instead.
		_PlayerCreated.transform.localScale = 2*_PlayerCreated.transform.localScale;
		m_TrailRenderer.startWidth = 2*m_TrailRenderer.startWidth;
		
		// Flags on the ball controller that mark it as struck.
		m_BallControlsHomeRunDerby.mbNotHitted = true;
		m_BallControlsHomeRunDerby._HitBall = true;
		
		// Maps the clamped angle to camera index 0 to 8 in bands split at ±45, ±30, ±18 and ±6,
		// e.g. −20 falls in −30 to −18 and uses index 2. Sounds play only when the "SFX"
		// preference is 0, and _hitSound needs at least four clips.
		if(mf_DirectionAngle < -45)//ddetermine camera live according to perfectangle and xDiff
		{
			GameManagerHomeRunDerby.instance.CameraEnableDisableAccordingToAngle(0, _PlayerCreated.transform);

			if(PlayerPrefs.GetInt("SFX") == 0)
			{AudioSource.PlayClipAtPoint(_hitSound[1], Vector3.zero,5);}
		}
		else if(mf_DirectionAngle >= -45 && mf_DirectionAngle < -30)
		{
			GameManagerHomeRunDerby.instance.CameraEnableDisableAccordingToAngle(1, _PlayerCreated.transform);

			if(PlayerPrefs.GetInt("SFX") == 0)
			{
				AudioSource.PlayClipAtPoint(_hitSound[0], Vector3.zero);
				AudioSource.PlayClipAtPoint(_hitSound[3], Vector3.zero,1);
			}
		}
		else if(mf_DirectionAngle >= -30 && mf_DirectionAngle < -18)
		{
			GameManagerHomeRunDerby.instance.CameraEnableDisableAccordingToAngle(2, _PlayerCreated.transform);

			if(PlayerPrefs.GetInt("SFX") == 0)
			{
				AudioSource.PlayClipAtPoint(_hitSound[0], Vector3.zero);
				AudioSource.PlayClipAtPoint(_hitSound[3], Vector3.zero,1);
			}
		}
		else if(mf_DirectionAngle >= -18 && mf_DirectionAngle < -6)
		{
			GameManagerHomeRunDerby.instance.CameraEnableDisableAccordingToAngle(3, _PlayerCreated.transform);

			if(PlayerPrefs.GetInt("SFX") == 0)
			{
				AudioSource.PlayClipAtPoint(_hitSound[2], Vector3.zero);
				AudioSource.PlayClipAtPoint(_hitSound[3], Vector3.zero,1);
			}
		}		
		else if(mf_DirectionAngle >= -6 && mf_DirectionAngle < 6)
		{
			GameManagerHomeRunDerby.instance.CameraEnableDisableAccordingToAngle(4, _PlayerCreated.transform);

			if(PlayerPrefs.GetInt("SFX") == 0)
			{
				AudioSource.PlayClipAtPoint(_hitSound[2], Vector3.zero);
				AudioSource.PlayClipAtPoint(_hitSound[3], Vector3.zero,1);
			}
		}	
		else if(mf_DirectionAngle >= 6 && mf_DirectionAngle < 18)
		{
			GameManagerHomeRunDerby.instance.CameraEnableDisableAccordingToAngle(5, _PlayerCreated.transform);

			if(PlayerPrefs.GetInt("SFX") == 0)
			{
				AudioSource.PlayClipAtPoint(_hitSound[2], Vector3.zero);
				AudioSource.PlayClipAtPoint(_hitSound[3], Vector3.zero,1);
			}
		}	
		else if(mf_DirectionAngle >= 18 && mf_DirectionAngle < 30)
		{
			GameManagerHomeRunDerby.instance.CameraEnableDisableAccordingToAngle(6, _PlayerCreated.transform);

			if(PlayerPrefs.GetInt("SFX") == 0)
			{
				AudioSource.PlayClipAtPoint(_hitSound[2], Vector3.zero);
				AudioSource.PlayClipAtPoint(_hitSound[3], Vector3.zero,1);
			}
		}	
		else if(mf_DirectionAngle >= 30 && mf_DirectionAngle < 45)
		{
			GameManagerHomeRunDerby.instance.CameraEnableDisableAccordingToAngle(7, _PlayerCreated.transform);

			if(PlayerPrefs.GetInt("SFX") == 0)
			{
				AudioSource.PlayClipAtPoint(_hitSound[0], Vector3.zero);
				AudioSource.PlayClipAtPoint(_hitSound[3], Vector3.zero,1);
			}
		}
		else if(mf_DirectionAngle > 45)
		{
			GameManagerHomeRunDerby.instance.CameraEnableDisableAccordingToAngle(8, _PlayerCreated.transform);

			if(PlayerPrefs.GetInt("SFX") == 0)
			{AudioSource.PlayClipAtPoint(_hitSound[1], Vector3.zero,5);}
		}
	
		// Set only after the launch finishes; BallFlick cleared it before the delay.
		GameManagerHomeRunDerby.instance._isPausetime = true;
	}
	
	/// <summary>
	/// Launches immediately. It reloads the multipliers and recomputes the offsets, and reuses the
	/// mf_ThrowingAngle and mf_OffCentreFactor that BallFlick set just before calling it.
	/// </summary>
	void CameraEnableAndBallThrowNormal()//throw normally with normal camera
	{
		m_BallControlsHomeRunDerby._BallState = BallControlsHomeRunDerby.BallState.Hit;
		
		// Hides the ball's shadow, which only this path does.
		m_BallControlsHomeRunDerby._Shadow.gameObject.SetActive(false);
		
		SaveBatAndGlovesData();
		
		_xDiff = 160*((m_BallControlsHomeRunDerby.hit1.point.x - mtrStick.position.x)/mfXScaleFactor);
		
		_xDiffBg = 160*((m_BallControlsHomeRunDerby.hit2.point.x - mtrStickBG.position.x)/mfXScaleFactorBg);
		
		// Contact distance raises or lowers launch speed; with default limits, a distance of 5
		// gives 1 + (5 − 3) × 0.2 / 5 = 1.08.
		mf_DistanceFactor = 1+((5-(0.6f*m_BallControlsHomeRunDerby.hit1.distance))*(_Maxvalue-_Minvalue)/5);
		
		mf_DirectionAngle = _xDiff+_xDiffBg;
		
		if(mf_DirectionAngle > 60f)
		{
			mf_DirectionAngle = 60f;	
		}
		else if(mf_DirectionAngle < -60f)
		{
			mf_DirectionAngle = -60f;
		}

		// Faster for wide angles and slower for off-centre hits, e.g. angle 30 and factor 2 give
		// 32 + 3 − 6 = 29. Below 20 (e.g. factor 5 at angle 0 gives 17), the speed becomes 20 or
		// 21, since integer Random.Range excludes its upper bound, times the bat and glove
		// multipliers.
		ThrowSpeedXZ = 32f+Mathf.Abs(mf_DirectionAngle)/10-3*mf_OffCentreFactor;
		
		if(ThrowSpeedXZ < 20)//most shot are missed in this case
		{
			ThrowSpeedXZ = Random.Range(20,22)*_BatMultipliyer*_GloveMultipliyer;
			
			ThrowSpeedY = ThrowSpeedXZ;
			
		}
		
		// Splits the speed by elevation and direction, all scaled by the distance factor; e.g.
		// speed 29, elevation 49, direction 0 and factor 1.08 give about (0, 23.6, 20.5).
		m_Rigidbody.velocity = new Vector3(ThrowSpeedXZ*Mathf.Sin(mf_DirectionAngle*mf_DegToRad)*Mathf.Cos(mf_ThrowingAngle*mf_DegToRad)*mf_DistanceFactor,ThrowSpeedXZ*Mathf.Sin(Mathf.Abs(mf_ThrowingAngle)*mf_DegToRad)*mf_DistanceFactor,Mathf.Abs(ThrowSpeedXZ)*Mathf.Cos(mf_DirectionAngle*mf_DegToRad)*Mathf.Cos(Mathf.Abs(mf_ThrowingAngle)*mf_DegToRad)*mf_DistanceFactor);
		
		_Stick.GetComponent<Renderer>().enabled = false;

		_PlayerCreated.transform.localScale = 1.5f*_PlayerCreated.transform.localScale;
		m_TrailRenderer.startWidth = 1.5f*m_TrailRenderer.startWidth;
		
		m_BallControlsHomeRunDerby.mbNotHitted = true;
		m_BallControlsHomeRunDerby._HitBall = true;
		
		// Uses the same bands and camera indices as the delayed path; here every inner band plays
		// clip 0 with clip 3 at volume 5.
		if(mf_DirectionAngle < -45)
		{
			GameManagerHomeRunDerby.instance.CameraEnableDisableAccordingToAngle(0, _PlayerCreated.transform);

			if(PlayerPrefs.GetInt("SFX") == 0)
			{AudioSource.PlayClipAtPoint(_hitSound[1], Vector3.zero, 5);}
		}
		else if(mf_DirectionAngle >= -45 && mf_DirectionAngle < -30)
		{
			GameManagerHomeRunDerby.instance.CameraEnableDisableAccordingToAngle(1, _PlayerCreated.transform);

			if(PlayerPrefs.GetInt("SFX") == 0)
			{
				AudioSource.PlayClipAtPoint(_hitSound[0], Vector3.zero);
				AudioSource.PlayClipAtPoint(_hitSound[3], Vector3.zero, 5);
			}
		}
		else if(mf_DirectionAngle >= -30 && mf_DirectionAngle < -18)
		{
			GameManagerHomeRunDerby.instance.CameraEnableDisableAccordingToAngle(2, _PlayerCreated.transform);

			if(PlayerPrefs.GetInt("SFX") == 0)
			{
				AudioSource.PlayClipAtPoint(_hitSound[0], Vector3.zero);
				AudioSource.PlayClipAtPoint(_hitSound[3], Vector3.zero, 5);
			}
		}
		else if(mf_DirectionAngle >= -18 && mf_DirectionAngle < -6)
		{
			GameManagerHomeRunDerby.instance.CameraEnableDisableAccordingToAngle(3, _PlayerCreated.transform);

			if(PlayerPrefs.GetInt("SFX") == 0)
			{
				AudioSource.PlayClipAtPoint(_hitSound[0], Vector3.zero);
				AudioSource.PlayClipAtPoint(_hitSound[3], Vector3.zero, 5);
			}
		}		
		else if(mf_DirectionAngle >= -6 && mf_DirectionAngle < 6)
		{
			GameManagerHomeRunDerby.instance.CameraEnableDisableAccordingToAngle(4, _PlayerCreated.transform);

			if(PlayerPrefs.GetInt("SFX") == 0)
			{
				AudioSource.PlayClipAtPoint(_hitSound[0], Vector3.zero);
				AudioSource.PlayClipAtPoint(_hitSound[3], Vector3.zero, 5);
			}
		}
		else if(mf_DirectionAngle >= 6 && mf_DirectionAngle < 18)
		{
			GameManagerHomeRunDerby.instance.CameraEnableDisableAccordingToAngle(5, _PlayerCreated.transform);

			if(PlayerPrefs.GetInt("SFX") == 0)
			{
				AudioSource.PlayClipAtPoint(_hitSound[0], Vector3.zero);
				AudioSource.PlayClipAtPoint(_hitSound[3], Vector3.zero, 5);
			}
		}	
		else if(mf_DirectionAngle >= 18 && mf_DirectionAngle < 30)
		{
			GameManagerHomeRunDerby.instance.CameraEnableDisableAccordingToAngle(6, _PlayerCreated.transform);

			if(PlayerPrefs.GetInt("SFX") == 0)
			{
				AudioSource.PlayClipAtPoint(_hitSound[0], Vector3.zero);
				AudioSource.PlayClipAtPoint(_hitSound[3], Vector3.zero, 5);
			}
		}	
		else if(mf_DirectionAngle >= 30 && mf_DirectionAngle < 45)
		{
			GameManagerHomeRunDerby.instance.CameraEnableDisableAccordingToAngle(7, _PlayerCreated.transform);

			if(PlayerPrefs.GetInt("SFX") == 0)
			{
				AudioSource.PlayClipAtPoint(_hitSound[0], Vector3.zero);
				AudioSource.PlayClipAtPoint(_hitSound[3], Vector3.zero, 5);
			}
		}
		else if(mf_DirectionAngle > 45)
		{
			GameManagerHomeRunDerby.instance.CameraEnableDisableAccordingToAngle(8, _PlayerCreated.transform);

			if(PlayerPrefs.GetInt("SFX") == 0)
			{AudioSource.PlayClipAtPoint(_hitSound[1], Vector3.zero, 5);}
		}
	}
	
	/// <summary>
	/// Maps a stored selection of 0 to 6 to multipliers from 1.00 to 1.05, with 0 and 1 both giving
	/// 1.00. Any other value leaves the current multiplier unchanged. Runs in Start and at each
	/// normal launch.
	/// </summary>
	public void SaveBatAndGlovesData()//here according to user select different bat and glove its Multipliyer will be change
	{
		switch(PlayerPrefs.GetInt("PlayerTexture"))
		{
			case 0 : _BatMultipliyer = 1f;
						break;
						
			case 1 : _BatMultipliyer = 1f;
						break;
						
			case 2 : _BatMultipliyer = 1.01f;
						break;
						
			case 3 : _BatMultipliyer = 1.02f;
						break;
						
			case 4 : _BatMultipliyer = 1.03f;
						break;
						
			case 5 : _BatMultipliyer = 1.04f;
						break;
						
			case 6 : _BatMultipliyer = 1.05f;
						break;
		}
		
		switch(PlayerPrefs.GetInt("PlayerBatTexture"))
		{
			case 0 : _GloveMultipliyer = 1f;
						break;
						
			case 1 : _GloveMultipliyer = 1f;
						break;
						
			case 2 : _GloveMultipliyer = 1.01f;
						break;
						
			case 3 : _GloveMultipliyer = 1.02f;
						break;
						
			case 4 : _GloveMultipliyer = 1.03f;
						break;
						
			case 5 : _GloveMultipliyer = 1.04f;
						break;
						
			case 6 : _GloveMultipliyer = 1.05f;
						break;
		}
	}
	
	//when mouse touch down function will be called..this function has all bat flick condition
	void HandleTap()
	{
		// Allows one swing per pitch: it acts only while the shared state is CanHit and sets
		// NotHit at the end, whatever the outcome.
		if(GameManagerHomeRunDerby.instance._HitBall == GameManagerHomeRunDerby.HitBall.CanHit)	
		{
			// The batter animation plays only while the pitch is Coming or has been missed, and
			// only if a ball instance exists.
			if(GameManagerHomeRunDerby.instance._ShotHit == GameManagerHomeRunDerby.ShotHit.Coming  || GameManagerHomeRunDerby.instance._ShotHit == GameManagerHomeRunDerby.ShotHit.Miss)
			{
				if(BallControlsHomeRunDerby.instance)
				{
					AnimationHandlerHomeRunDerby.instance.BatterHitAnimation();
				}
				
				AnimationHandlerHomeRunDerby.instance._SadAnimation = AnimationHandlerHomeRunDerby.SadAnimation.AfterHitAnimation;
			}
			
			// A hit needs the stick to report contact at the moment of the tap while the pitch is
			// still Coming. Otherwise the tap counts as an out through ScoringHomeRunDerby, if a
			// ball exists.
			if(_StickControls._CollisionStay == StickControlsHomeRunDerby.CollisionStay.Contacts && GameManagerHomeRunDerby.instance._ShotHit == GameManagerHomeRunDerby.ShotHit.Coming)
			{
				BallFlick();//flick the ball here
				GameManagerHomeRunDerby.instance._ShotHit = GameManagerHomeRunDerby.ShotHit.Hit;
			}
			else
			{
				if(BallControlsHomeRunDerby.instance)
				{
					ScoringHomeRunDerby.instance.OutUpdate(1);
				}
			}
			
			GameManagerHomeRunDerby.instance._HitBall = GameManagerHomeRunDerby.HitBall.NotHit;
		}	
		
		
	}
	//to set player for control..this function is called by ball intilazation scrip..
	public 	void Init(GameObject mGeneratedBall)
	{
		_PlayerCreated = mGeneratedBall.gameObject;

		m_BallControlsHomeRunDerby = _PlayerCreated.GetComponent<BallControlsHomeRunDerby>();
		m_Rigidbody = _PlayerCreated.GetComponent<Rigidbody>();
		m_TrailRenderer = _PlayerCreated.GetComponent<TrailRenderer>();
	}
}
