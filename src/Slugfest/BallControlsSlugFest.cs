/*
 * Drives one pitched ball from spawn to removal. Awake looks up scene objects by name, picks a
 * random sideways value for the pitch type and pushes the rigidbody toward negative z. FixedUpdate
 * keeps adding per-type steering forces while mbNotHitted is false, and switches the force once
 * the ball has closed part of its starting gap to the stick. Update spins the ball, places its
 * shadow and writes raycast contact results into the stick controls every frame. Once _BallState
 * is Hit, which this class never sets itself, OnCollisionEnter sends the contact to a home-run,
 * out-of-park or ground handler; each scores the distance and starts CameraBack, which destroys
 * the ball two seconds later.
 */
namespace Slugfest
{
	using UnityEngine;
	using System.Collections;
	
	public class BallControlsSlugFest : MonoBehaviour 
	{

		#region Object and Variables
		/// <summary>
		/// For Ball fallen coliision
		/// </summary>
		public enum BallState
		{
			/// <summary>
			/// None is also the state each scoring handler returns to, and Update combines None
			/// with elapsed time to flag the ball for removal.
			/// </summary>
			None,
			Hit,
			NotHit,
			fall,
		}
		
		/// <summary>
		/// Type of the ball
		/// </summary>
		public enum BallType
		{
			/// <summary>
			/// Awake, FixedUpdate and SpeedPopUp act only on Fast, RightLeft, TopDown and
			/// RightLeftTopDown, so a ball of any other type gets no launch force, no steering and
			/// no speed text from this class.
			/// </summary>
			Fast,
			Normal,
			RightLeft,
			TopDown,
			RightLeftTopDown,
			Testing,
			RightLeftTopDownExtra,

		}

		private Transform _transform;
		[HideInInspector]
		public float xfMin;
		[HideInInspector]
		public float xfMax;
		[HideInInspector]
		public float yfMin;
		[HideInInspector]
		public float yfMax;
		/// <summary>
		/// While this is false, FixedUpdate keeps steering the ball every physics step; nothing in
		/// this class sets it.
		/// </summary>
		public bool mbNotHitted;
		public Transform _Shadow;
		private Ray ray;
		private RaycastHit hit;

		/// <summary>
		/// The execution ball.
		/// </summary>
		public BallState _BallState;

		
		/// <summary>
		/// The score.
		/// </summary>
		public Transform _Score;
		public GUIText       ScoreCreated;
		
		/// <summary>
		/// The distance.
		/// </summary>
		public Transform      _Distance;
		
		/// <summary>
		/// The home run GU.
		/// </summary>
		public Transform      _HomeRunGUI;
		
		/// <summary>
		/// The main camera for ScreenPoint
		/// </summary>
		public Transform      _MainCamera;
		
		/// <summary>
		/// My seconddry camera.
		/// </summary>
		public Transform      _SecondryCamera;
		public BallType _BallType;
		private bool            mb_MoveEffect;
		private int             RandomValue;
		public UpDownMovement _UpDownMovement;
		private float mfUpDownLeftRightTime;
		/// <summary>
		/// Seconds after mfTime, in state None, before mbCallAnotherBall is set; the object
		/// destroys itself 20 seconds after that.
		/// </summary>
		public float _DestrotTime = 5;
		/// <summary>
		/// Set in Awake and reset by each scoring handler; Update measures both the 0.3 s hit-ready
		/// delay and the removal timeout from it.
		/// </summary>
		private float mfTime;
		public float _RegionRnage = 200;
		public float _ChangeDirectionTime = 1;
		public float _SpeedForRightleftMovement = 0.1f;
		public float _speedForUpDownMovement = 0.1f;
		private bool mbCallAnotherBall;
		public Transform _OutPrefab;
		private  Vector3 mvBallStartPosition;
		private Vector3 mvBallEndPosition;
		private float mfTotalScoreInThatShot;
		public GameObject _ScorePopUp;
		private Ray _ray;
		public RaycastHit hit1;
		public RaycastHit hit2;
		public StickControlsSlugFest _StickControls;
		private float XBatScale;
		private float YBatScale;
		private float mfBatXPosition;
		private float mfBatYPosition;
		private float XDiffrence;
		private float Ydifference;
		public GameObject _TotalScorePrefab;
		public GameObject _TotalScorePrefabGreen;
		public GameObject _HomeRunPopUp;
		public GameObject _HomeRunOutPopUp;
		public GameObject _MonsterHitPopUp;
		public GameObject _SpeedPopUp;
		public GameObject _DistanceObject;
		public TextMesh  _GuiTextObject;
		private  Vector3 mvSaveBallvelocity;
		private Transform _Camera;
		/// <summary>
		/// The z gap between ball and stick at spawn; FixedUpdate compares the current gap with
		/// fractions of it to choose the force phase.
		/// </summary>
		private float mf_DistanceToStickAtStart;
		private float mf_DistanceToStick;
		 private BallGenerationSlugFest _BallGeneration;
		private float mfTimeForBallCreated;
		public AudioClip[] _GoodReaction;
		private int RandomGoodReactionSound;	
		private float randomValueX;
		private float randomValueY;
		public LayerMask _StickLayerBase;
		public GameObject _Stick;
		public AudioClip _ScoreSound;
		private int Score;
		/// <summary>
		/// A home-run score above this value shows the monster-hit popup instead of the regular
		/// home-run popup.
		/// </summary>
		public int _MonsterHitDistance = 500 ;
		private float Multiplier = 10;
		private Vector3 mvBallPositionXZ;
		private Vector3 mvMainCameraPositionXZ;
		private float mfTimeForSpeedPopUp;
		public float _TimeIntervalToSpeedPopUp = 5f;
		public float _Speed = 150;
		private GameObject SpeedPopUpObject;
		public GameObject _HitPopUp;
		public GameObject _Score250;
		public bool _BallHitted;
		public AudioClip _HitSound;
		public LayerMask _Sticklayer = 21;
		public bool _HitBall;
		/// <summary>
		/// Stamped when _HitBall is raised; CollisionOnSurface ignores ground contacts that come
		/// within 0.5 s of it.
		/// </summary>
		private float mfTimeForHit;
		private Vector3 mvShadowPosition;
		private Vector3 mvShadowEulerAngle;
		/// <summary>
		/// The shadow is moved this far toward negative z while the shared hit flag is still None.
		/// </summary>
		private float mfShadowDiff = 1f;

		#endregion
		/// <summary>
		/// Awake
		/// </summary>
		private void Awake()
		{
			mfTimeForSpeedPopUp = Time.time;
			mfTimeForBallCreated = Time.time;
			// Scene objects are found by name, so Awake throws if RayCube, StickImage1 or
			// TabControls is missing or renamed.
			_MainCamera = GameObject.Find("RayCube").transform;
			_StickControls = GameObject.Find("StickImage1").GetComponent<StickControlsSlugFest>();
			_Stick = GameObject.Find("StickImage1");
			_transform = transform;
			mfTime = Time.time;
			mfUpDownLeftRightTime = Time.time;
			// Each steered type gets the same -_Speed push along z (150 by default) plus its own
			// random sideways value; integer Random.Range excludes the upper bound, so Fast picks
			// -4 to 4 times 0.025, giving -0.1 to 0.1.
			if(_BallType == BallType.Fast)
			{	
				randomValueX = Random.Range(-4,5)*0.025f;
				_transform.GetComponent<Rigidbody>().AddForce( 0f , 0f, -_Speed);
			}
			else if(_BallType == BallType.RightLeft)
			{
				// -15 to 15 times 0.1 gives -1.5 to 1.5, and FixedUpdate flips the sign partway in
				// to bend the ball back.
				randomValueX = Random.Range(-15,16) *0.1f;
				_transform.GetComponent<Rigidbody>().AddForce( 0f , 0f, -_Speed);
			}
			else if(_BallType == BallType.TopDown)
			{
				// -1 to 2 times 0.05 gives a sideways value from -0.05 to 0.1.
				randomValueX = Random.Range(-1,3)*0.05f;
				randomValueY = Random.Range(10,15)*0.1f;
				
				_transform.GetComponent<Rigidbody>().AddForce( 0f , 0f, -_Speed);
			}
			else if(_BallType == BallType.RightLeftTopDown)
			{
				randomValueX = Random.Range(-15,16)*0.1f;
				_transform.GetComponent<Rigidbody>().AddForce( 0f , 0f, -_Speed);
			}
			
			// Measured once at spawn; it is positive when the ball starts farther along +z than
			// the stick.
			mf_DistanceToStickAtStart = _transform.position.z - _Stick.transform.position.z;
			// Handlers are added on every spawn and removed again in OnDestroy.
			EventManagerSlugFest.instance.GameStart += GameStart;
			EventManagerSlugFest.instance.GamePause += GamePause;
			EventManagerSlugFest.instance.GameResume += GameResume;
			_BallGeneration = GameObject.Find("TabControls").GetComponent<BallGenerationSlugFest>();

			// Resetting the shared hit flag to None lets Update raise it to CanHit once 0.3 s have
			// passed.
			GameManagerSlugFest.instance._HitBall = GameManagerSlugFest.HitBall.None;
			// The camera position is flattened to y = 0 so that every scored distance is measured
			// on the ground plane.
			mvMainCameraPositionXZ = new Vector3(_MainCamera.position.x,0,_MainCamera.position.z);
		}
		
		/// <summary>
		/// Update is called once per frame
		/// </summary>
		private void Update () 
		{
			// A hit signalled through _HitBall only stamps the time, and the flag is cleared so
			// the stamp is taken once per signal.
			if(_HitBall)
			{
				mfTimeForHit = Time.time;
				_HitBall = false;
			}
			// Spins 100 degrees about local z each frame until the ball is marked hit, so the spin
			// rate depends on the frame rate.
			if(!_BallHitted)
			{
				
				_transform.Rotate(0f,0f,100f);
			}
			
			mvBallPositionXZ = new Vector3(_transform.position.x,0,_transform.position.z);
			// 0.3 s after mfTime the shared flag moves from None to CanHit; it only advances from
			// None, so other states are left alone.
			if(Time.time - mfTime >0.3f && GameManagerSlugFest.instance._HitBall == GameManagerSlugFest.HitBall.None)
			{
				GameManagerSlugFest.instance._HitBall = GameManagerSlugFest.HitBall.CanHit;
			}
			RaycastHit hitSurface;
			// The shadow sits 0.01 above the ground point below the ball, laid flat by a 90 degree
			// x rotation; before hitting is allowed it is also offset mfShadowDiff toward -z.
			if(Physics.Raycast(_transform.position, Vector3.down, out hitSurface))
			{
				if(GameManagerSlugFest.instance._HitBall == GameManagerSlugFest.HitBall.None)
				{
					mvShadowPosition.Set(0f,0.01f,-mfShadowDiff);
				}
				else
				{
					mvShadowPosition.Set(0f,0.01f,0f);
				}
				
				_Shadow.position = hitSurface.point + mvShadowPosition;
				
				mvShadowEulerAngle.Set(90f,0f,0f);
				_Shadow.eulerAngles = mvShadowEulerAngle;
			}
			
			Debug.DrawRay(_transform.position, Vector3.back);
			
			// A 5-unit ray backward toward the stick gives Contacts only when the collider hit is
			// named StickImage1, and NotContacts otherwise or on a miss, so the field is rewritten
			// every frame.
			if(Physics.Raycast(_transform.position, Vector3.back, out hit1, 5, _Sticklayer))	
			{
				Debug.DrawRay(_transform.position, _MainCamera.position - _transform.position);
				if(hit1.collider.name == "StickImage1")
				{
					_StickControls._CollisionStay = StickControlsSlugFest.CollisionStay.Contacts;
				}
				else
				{
					_StickControls._CollisionStay = StickControlsSlugFest.CollisionStay.NotContacts;
				}
			}
			
			else
			{
				_StickControls._CollisionStay = StickControlsSlugFest.CollisionStay.NotContacts;
			}
			
			// Same check against the base layer and a collider named StickImageBase, written to
			// the base contact field.
			if(Physics.Raycast(_transform.position, Vector3.back, out hit2, 5, _StickLayerBase))	
			{
				if(hit2.collider.name == "StickImageBase")
				{
					_StickControls._CollisionWithBase = StickControlsSlugFest.CollisionWithBase.Contacts;
				}
				else
				{
					_StickControls._CollisionWithBase = StickControlsSlugFest.CollisionWithBase.NotContacts;
				}
			}
			
			else
			{
				_StickControls._CollisionWithBase = StickControlsSlugFest.CollisionWithBase.NotContacts;
			}
			
			// While the ball is hit, the label shows the flattened camera distance in FT; the cast
			// truncates before multiplying by 4, so 50.7 units shows 200 FT, while the handlers
			// truncate afterwards and score 202. _Camera must already be set through
			// ComeScoreInCameraView.
			if(_BallState == BallState.Hit)
			{
				_DistanceObject.SetActive(true);
				_GuiTextObject.text = (int)Vector3.Distance(mvBallPositionXZ,mvMainCameraPositionXZ) *4 + " FT";
				_DistanceObject.transform.eulerAngles = _Camera.eulerAngles;
			}
			else
			{
				_DistanceObject.SetActive(false);
			}
			// After _DestrotTime (5 s by default) in state None the ball is flagged for
			// replacement, and 20 s after that it destroys itself.
			if(Time.time - mfTime >_DestrotTime && _BallState == BallState.None)
			{
				mbCallAnotherBall = true;
				if(Time.time - mfTime >_DestrotTime+20)
					Destroy(gameObject);
			}
		}

		/// <summary>
		/// OnCollisionEnter
		/// </summary>
		/// <param name="other">Other.</param>
		private void OnCollisionEnter(Collision other)
		{
			// Only a hit ball scores, and any collision then sets the game-over timer state first,
			// even one that matches no tag below.
			if(_BallState == BallState.Hit)
			{
				GameManagerSlugFest.instance._GameOverTime = GameManagerSlugFest.GameOverTime.GameOverState;
				// A StadiumHomeRun contact more than 500 units from RayCube, measured in 3D,
				// counts as out of the park, a nearer one as a home run, ground as a plain hit and
				// OutOfHomeRun as out of the park. The home-run handlers reset the state to None
				// so later contacts are ignored; the ground handler does so only 0.5 s after the
				// hit stamp.
				if(other.collider.tag == "StadiumHomeRun" && _BallState == BallState.Hit &&  Vector3.Distance(_transform.position,_MainCamera.position) > 500)
				{
					CollisionOutHomeRun();
				}
				else if(other.collider.tag == "StadiumHomeRun" && _BallState == BallState.Hit)
				{
					CollisionOnHomeRun();
				}
				else if(other.collider.tag == "ground" && _BallState == BallState.Hit)
				{
					CollisionOnSurface(other);
				}
				else if(other.collider.tag == "OutOfHomeRun" && _BallState == BallState.Hit)
				{
					CollisionOutHomeRun();
				}
			}
		}	

		
		#region Coroutine
		/// <summary>
		/// CameraBack
		/// </summary>
		/// <param name="pTimeForcameraBack">P time forcamera back.</param>
		private IEnumerator CameraBack(float pTimeForcameraBack)
		{
			// Every handler passes 2 seconds. After a counted hit the generator is re-armed with
			// BallThrow and ReadyForPitch, the extra camera is disabled and health rises by 0.05
			// unless the rigidbody is kinematic; the batter then idles and the ball is destroyed
			// in every case.
			yield return new WaitForSeconds(pTimeForcameraBack);
			if(GameManagerSlugFest.instance._ShotHit == GameManagerSlugFest.ShotHit.Hit)
			{
				BallGenerationSlugFest.instance._BallGenerationControls = BallGenerationSlugFest.BallGenerationControls.BallThrow;
				GameManagerSlugFest.instance.SecondryCameraEnableDisable(GameManagerSlugFest.GameCameraMovement.ExtraCameraDisable,transform);
				BallGenerationSlugFest.instance._Pitch = BallGenerationSlugFest.Pitch.ReadyForPitch;

				if(!_transform.GetComponent<Rigidbody>().isKinematic)
				{
					LevelManagementSlugFest.instance.HealthBarIncreseDecrese(0.05f,true);
				}
			}
			
			AnimationHandlerSlugFest.instance.BatterIdleAnimation();
			Destroy(gameObject);
		}
		#endregion
		
		
		/// <summary>
		/// Raises the game start event.
		/// </summary>
		private void GameStart()
		{
		}
		
		/// <summary>
		/// Raises the game pause event.
		/// </summary>
		private void GamePause()
		{
		}
		/// <summary>
		/// Raises the game resume event.
		/// </summary>
		private void GameResume()
		{
		}

		/// <summary>
		/// Removes the handlers that Awake added, so the event keeps no destroyed ball.
		/// </summary>
		private void OnDestroy()
		{
			EventManagerSlugFest.instance.GameStart -= GameStart;
			EventManagerSlugFest.instance.GamePause -= GamePause;
			EventManagerSlugFest.instance.GameResume -= GameResume;
		}
		
	
		/// <summary>
		/// ComeScoreInCameraView
		/// </summary>
		/// <param name="ptCamera">The camera.</param>
		public void ComeScoreInCameraView(Transform ptCamera)
		{
			// Must be called before the ball reaches the Hit state, because Update turns the
			// distance label to face this camera.
			_Camera = ptCamera;
		}

		/// <summary>
		/// FixedUpdate this instance.
		/// </summary>
		private void FixedUpdate () 
		{

			float mfDistanceMainCametToBall = (_MainCamera.position - _transform.position).z;
			SpeedPopUp();
			// The gap shrinks as the ball approaches the stick, and each type switches force once
			// it falls below the start gap divided by its factor; with a 20-unit start gap,
			// RightLeft switches below 20 / 1.32, about 15.15.
			mf_DistanceToStick = _transform.position.z - _Stick.transform.position.z;
			if(!mbNotHitted)
			{
				if(_BallType == BallType.Fast)
				{
					// Both Fast branches push the same way: the random sideways value, a 0.65 lift
					// and a small extra -z push.
					if(mf_DistanceToStick >= mf_DistanceToStickAtStart/1.36f)
					{
						_transform.GetComponent<Rigidbody>().AddForce(randomValueX, 0.65f, -1);
					}
					else
					{
						_transform.GetComponent<Rigidbody>().AddForce(randomValueX,0.65f, -1);
					}
				}
				
				if(_BallType == BallType.RightLeft)
				{
					// Curve ball: the sideways force points one way early in the approach and is
					// reversed afterwards, with 0.8 lift on each step.
					if(mf_DistanceToStick >= mf_DistanceToStickAtStart/1.32f)
					{
						_transform.GetComponent<Rigidbody>().AddForce(randomValueX, 0.8f, 0f);
					}
					else
					{
						_transform.GetComponent<Rigidbody>().AddForce(-randomValueX, 0.8f, 0f);
					}
				}
				
				if(_BallType == BallType.TopDown)
				{
					// Sinker: a 1.91 lift early, then only 0.11 so the ball drops late, with -0.2
					// along z in both phases.
					if(mf_DistanceToStick >= mf_DistanceToStickAtStart/1.2f)
					{
						_transform.GetComponent<Rigidbody>().AddForce(randomValueX, 1.9100001f, -0.2f);
					}
					else
					{
						_transform.GetComponent<Rigidbody>().AddForce(randomValueX, 0.110000014f, -0.2f);
					}
				}
				
				
				if(_BallType == BallType.RightLeftTopDown)
				{
					// Two separate checks add up on each step; with a 20-unit start gap the lift
					// drops below 16.67 (gap / 1.2) and the sideways force flips below 14.71 (gap
					// / 1.36).
					if(mf_DistanceToStick >= mf_DistanceToStickAtStart/1.36f)
					{
						_transform.GetComponent<Rigidbody>().AddForce(randomValueX, 0.8f, 0f);
					}
					else
					{
						_transform.GetComponent<Rigidbody>().AddForce(-randomValueX, 0.8f, 0f);
					}
					
					if(mf_DistanceToStick >= mf_DistanceToStickAtStart/1.2f)
					{
						_transform.GetComponent<Rigidbody>().AddForce(0, 1.9100001f, -0.2f);
					}
					else
					{
						_transform.GetComponent<Rigidbody>().AddForce(0, 0.110000014f, -0.2f);
					}
				}
			}
			
			
		}
		/// <summary>
		/// Call with true to record the ball's position, then with false to measure the straight 3D
		/// distance from it and show the truncated value in a new Score PopUp at (0.5, 0.5, 0);
		/// calling false first measures from the default zero vector.
		/// </summary>
		public void BallStartAndEndPosition(bool pStartPosition)
		{
			
			if(!pStartPosition)
			{
				
				mvBallEndPosition =  _transform.position; 
				mfTotalScoreInThatShot = Vector3.Distance(mvBallEndPosition , mvBallStartPosition);
				GameObject scorePopUpObject;
				
				scorePopUpObject = Instantiate (_ScorePopUp , new Vector3(0.5f,0.5f,0), Quaternion.identity) as GameObject;
				scorePopUpObject.name = "Score PopUp";
				scorePopUpObject.GetComponent<GUIText>().text = ((int)mfTotalScoreInThatShot).ToString();
				
				
			}
			else if (pStartPosition)
			{
				mvBallStartPosition = _transform.position;
			}
		}
		
		/// <summary>
		/// CollisionOnHomeRun
		/// </summary>
		private void CollisionOnHomeRun()
		{
			// Restores normal time scale, plays clip 0 or 1 of _GoodReaction when the SFX
			// preference is 0, and stops the camera following the ball.
			GameManagerSlugFest.instance.TimeIncreseAfterTime();
			Time.timeScale = 1f;
			RandomGoodReactionSound = Random.Range(0,2);
			if(PlayerPrefs.GetInt("SFX") == 0)
				AudioSource.PlayClipAtPoint(_GoodReaction[ RandomGoodReactionSound], Vector3.zero,2);
			GameManagerSlugFest.instance._CameraLookAt = GameManagerSlugFest.CameraLookAt.NotLookAt;
			// Flattened distance times 4, truncated after multiplying: 62.3 units gives 249.
			Score = (int)(Vector3.Distance(mvBallPositionXZ,mvMainCameraPositionXZ) *4);
			 
			// At or below _MonsterHitDistance (500) the home-run popup is used and above it the
			// monster-hit popup; either way each GUIText child shows +Score.
			if(Score  <= _MonsterHitDistance)
			{
				GameObject _HomeRunPopUpObject = Instantiate (_HomeRunPopUp);
				foreach(Transform t in _HomeRunPopUpObject.transform)
				{
					if(t.GetComponent<GUIText>())
					{
						t.GetComponent<GUIText>().text = "+" + Score.ToString();
					}
				}
			}
			else
			{
				GameObject _MonsterHitPopUpObject = Instantiate (_MonsterHitPopUp);
				foreach(Transform t in _MonsterHitPopUpObject.transform)
				{
					if(t.GetComponent<GUIText>())
					{
						t.GetComponent<GUIText>().text = "+" + Score.ToString();
					}
				}
			}
			
			// Returning to None stops further collision scoring, and the mfTime reset below
			// restarts the removal timeout.
			_BallState = BallState.None;
			
			_StickControls._CollisionStay = StickControlsSlugFest.CollisionStay.NotContacts;
			// The distance score is added together with a flat 250 bonus, followed by the home-run
			// bonus update.
			ScoringSlugFest.instance.ScoreUpdate(Score);
			ScoringSlugFest.instance.ScoreUpdate(250);
			mfTime = Time.time;
			ScoringSlugFest.instance.UpdateHrBonus();
			
			// The ball is hidden rather than destroyed so that CameraBack can run; the object
			// needs both a TrailRenderer and a Renderer.
			gameObject.GetComponent<TrailRenderer>().enabled = false;
			
			gameObject.GetComponent<Renderer>().enabled = false;
			AnimationHandlerSlugFest.instance.PlayerEnable(true);
			StartCoroutine(CameraBack(2));
		}
		
		/// <summary>
		/// CollisionOutHomeRun
		/// </summary>
		private void CollisionOutHomeRun()
		{
			// Same sequence as CollisionOnHomeRun, but it always uses the out-of-park popup and
			// has no monster-hit threshold.
			GameManagerSlugFest.instance.TimeIncreseAfterTime();
			Time.timeScale = 1f;
			RandomGoodReactionSound = Random.Range(0,2);
			if(PlayerPrefs.GetInt("SFX") == 0)
				AudioSource.PlayClipAtPoint(_GoodReaction[ RandomGoodReactionSound], Vector3.zero,2);
			GameManagerSlugFest.instance._CameraLookAt = GameManagerSlugFest.CameraLookAt.NotLookAt;
			GameObject _HomeRunPopUpObject = Instantiate (_HomeRunOutPopUp);
			int distanceScore = (int)(Vector3.Distance(mvBallPositionXZ,mvMainCameraPositionXZ) *4);
 			
			foreach(Transform t in _HomeRunPopUpObject.transform)
			{
				if(t.GetComponent<GUIText>())
				{
					t.GetComponent<GUIText>().text = "+" + distanceScore.ToString();
				}
			}
			_BallState = BallState.None;
			
			_StickControls._CollisionStay = StickControlsSlugFest.CollisionStay.NotContacts;
			ScoringSlugFest.instance.ScoreUpdate(distanceScore);
			
			ScoringSlugFest.instance.ScoreUpdate(250);
		
			mfTime = Time.time;
			ScoringSlugFest.instance.UpdateHrBonus();
			
			gameObject.GetComponent<TrailRenderer>().enabled = false;
			
			gameObject.GetComponent<Renderer>().enabled = false;
			AnimationHandlerSlugFest.instance.PlayerEnable(true);
			StartCoroutine(CameraBack(2));
		}
		
		/// <summary>
		/// CollisionOnSurface
		/// </summary>
		private void CollisionOnSurface(Collision pOther)
		{
			// Ground contacts within 0.5 s of the last hit stamp are ignored, so the state stays
			// Hit and a later ground contact can still score.
			if(Time.time - mfTimeForHit >0.5f)
			{
				Time.timeScale = 1f;
				GameObject _HitObject = Instantiate(_HitPopUp);
				int distanceScore = (int)(Vector3.Distance(mvBallPositionXZ,mvMainCameraPositionXZ) *4);
				foreach(Transform t in _HitObject.transform)
				{
					if(t.GetComponent<GUIText>())
					{
						t.GetComponent<GUIText>().text = "+" + distanceScore.ToString();
					}
				}
				_BallState = BallState.None;
				_StickControls._CollisionStay = StickControlsSlugFest.CollisionStay.NotContacts;
				// A ground hit scores only the distance, with no 250 bonus, and calls ResetHomeRun
				// where the home-run handlers call UpdateHrBonus.
				ScoringSlugFest.instance.ScoreUpdate(distanceScore);
				mfTime = Time.time;
				ScoringSlugFest.instance.ResetHomeRun();
				StartCoroutine(CameraBack(2));
				GameManagerSlugFest.instance._CameraLookAt = GameManagerSlugFest.CameraLookAt.NotLookAt;
				AnimationHandlerSlugFest.instance.PlayerEnable(true);
			}
		}

		public enum UpDownMovement
		{
			Up,
			Down,
		}
		
		/// <summary>
		/// SpeedPopUp
		/// </summary>
		private void SpeedPopUp()
		{
			// Fires once _TimeIntervalToSpeedPopUp (5 s by default) has passed since spawn, then
			// moves the timer 20 s ahead, so another popup would need 25 s more.
			if(Time.time - mfTimeForSpeedPopUp > _TimeIntervalToSpeedPopUp)
			{
				// The displayed speed is a random 80 to 94 and does not come from _Speed.
				int Speed = Random.Range(80,95);
				SpeedPopUpObject = Instantiate (_SpeedPopUp);
				mfTimeForSpeedPopUp = Time.time + 20;
				// The popup is created for every type, but only these four get text.
				switch(_BallType)
				{
					case BallType.Fast : 
						SpeedPopUpObject.GetComponent<PopUpManagerSlugFest>().GUITextAccordingToState("Fast Ball " + Speed.ToString() + " MPH");
						break;
					case BallType.RightLeft : 
						SpeedPopUpObject.GetComponent<PopUpManagerSlugFest>().GUITextAccordingToState("Curve Ball " + Speed.ToString() + " MPH");
						break;
					case BallType.RightLeftTopDown : 
						SpeedPopUpObject.GetComponent<PopUpManagerSlugFest>().GUITextAccordingToState("Fast Curve Ball " + Speed.ToString() + " MPH");
						break;
					case BallType.TopDown : 
						SpeedPopUpObject.GetComponent<PopUpManagerSlugFest>().GUITextAccordingToState("Sinker Ball " + Speed.ToString() + " MPH");
						break;
				}
			}
		}
		
	}
}
