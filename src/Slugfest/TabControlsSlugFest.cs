/*
 * Handles the batter's swing and the flight of a hit ball. On a press while the game manager
 * reports CanHit, Update plays the swing animation and, if the stick is touching a coming ball,
 * calls BallFlick. The press always resets HitBall to NotHit, so each pitch allows one swing.
 * BallFlick measures where the ball met the stick and its background, then picks a camera effect.
 * It launches the ball either at once through CameraEnableAndBallThrowNormal or after a delay
 * through the CameraEnableAndBallThrow coroutine. Both launches pick one of nine camera angles and
 * hit sounds from the horizontal direction.
 */
using UnityEngine;
using System.Collections;

namespace Slugfest
{
	public class TabControlsSlugFest : MonoBehaviour
	{
		/// <summary>
		/// Normal launches immediately; the other two freeze the ball while an effect camera plays,
		/// then launch it after _HitEffect seconds.
		/// </summary>
		public enum CameraEffectAccordingToShot
		{
			Normal,
			SlowEffect,
			ParticleEffect,
		}
		public enum GameState
		{
			Play,
			PlaySecond,
			Pause,
			Resume,
			Restart,
			GameOver
		}
		[Tooltip("Refresh time between each finger scrolling.")]
		public float _RefreshControlTime = 1f;
		
		[Tooltip("Horizontal force used to move character.")]
		public float _ThrowSpeed = 100f;
		
		[Tooltip("Minimum time required between swap.")]
		public float _TimeInterval = 8f;
		
		[Tooltip("Minimum travel distance to detect horizontal scrolling.")]
		public float _MinSwapeValue = 2.5f;
		
		[Tooltip("Minimum horizontal distance to check for up or down movement.")]
		public float _MaxSwapeValue = 10f;
		public float _BallMinPosition = -8f;
		
		public float _BallMaxPosition = -3f;
		float mfAngle = 10f;
		public float _Maxangle = 45f;
		public float _MaxAngle = 45f;
		public float _MinVelocityXZ = 20f;
		
		public float _MaxVelocityXZ = 30f;
		
		public float _MinVelocityY = 20f;
		
		public float _MaxVelocityY = 25f;
		
		public float _MinXAngle = 30f;
		
		public float _MaxYAngle = 60f;
		
		/// <summary>
		/// Base launch elevation in degrees, which BallFlick shifts by 40 degrees per unit of
		/// vertical offset.
		/// </summary>
		public float _PerfectAngle = 45f;
		
		/// <summary>
		/// Together with the Y pair below, this is the window that both offsets must lie strictly
		/// inside for a shot to get a special camera effect.
		/// </summary>
		public float mf_XEffectCameraMin = -10f;
		public float mf_XEffectCameraMax = 10f;
		
		public float mf_YEffectCameraMin = -10f;
		public float mf_YEffectCameraMax = 10f;
		
		/// <summary>
		/// Seconds the ball stays frozen during a slow or particle effect before the coroutine
		/// launches it.
		/// </summary>
		public float _HitEffect = 2.5f;
		
		/// <summary>
		/// Their difference sets how much closer contact boosts the normal launch: with the
		/// defaults, distance 0 gives a factor of 1.2 and distance 5 gives 1.
		/// </summary>
		public float _Minvalue = 1f;
		public float _Maxvalue = 1.2f;
		public Transform _Player;
		public GameObject _Stick;
		public GameObject _StickBg;
		public GameObject _PlayerCreated;
		bool Click;
		bool mbThrow;
		bool AfterThrow;
		RaycastHit hit;
		float mfXPosition;
		float mfZPosition;
		float time;
		public GameState _gameState;
		public Transform _CreatedPosition;
		bool mbBallTouch;
		public Transform _TrailObject;
		public LayerMask _layer;
		
		float mfSaveXDirectionMovement;
		float mfSaveYDirectionMovement;
		float mfRatioBetweenXAndYMovement;
		public bool mbReadForThrow = false;
		bool mbMousePress = false;
		
		float mfZdirectionVelocity;
		
		float mfDistanceBetweenMaxAndMin;
		public float _MinAngle;
		float mfBallZPositionAtFlick;
		float mfTimeAtMouseGetDown;
		float mfTimeDurationDownAndUp;
		
		public Camera _Camera;
		
		public GameObject _MainCamera;
		
		public GameObject _BallFollowCamera;
		
		public Transform _BallDropPositionPrediction;
		
		public float mfMinForce;
		
		public StickControlsSlugFest _StickControls;
		
		float mfXScaleFactor;
		float mfYScaleFactor;
		float mfXScaleFactorBg;
		float mfYScaleFactorBg;
		public GUIText _Score;
		
		public float _xDiff;
		public float _yDiff;
		
		public float _xDiffBg;
		
		public float _yDiffBg;
		public CameraEffectAccordingToShot _CameraEffectAccordingToShot;
		float mf_ThrowingAngle;
		float mf_ThrowingYVelocity;
		public GameObject _StickObject;
		public Transform _NormalParticle;
		float mf_OffCentreFactor;
		public AudioClip[] _hitSound;
		public GameLevelManagerSlugFest _GameLevelManager;
		
		float mf_DistanceFactor;
		// Use this for initialization
		void Start ()
		{
			mfDistanceBetweenMaxAndMin = _BallMaxPosition - _BallMinPosition;
			// Stick scales are read once here, and later offsets are divided by them, so rescaling
			// the sticks after Start changes what every offset means. The background scale is
			// multiplied by 10, so an x distance on the background counts for a tenth of the same
			// distance on a stick of equal scale.
			mfXScaleFactor = _StickControls.gameObject.transform.localScale.x;
			mfYScaleFactor = _StickControls.gameObject.transform.localScale.y;
			mfXScaleFactorBg = _StickBg.transform.localScale.x * 10;
			mfYScaleFactorBg = _StickBg.transform.localScale.y * 10;
		}
		
		// Update is called once per frame
		void Update ()
		{
			if (Input.GetMouseButtonDown (0))
			{
				mbMousePress = true;
			}

				 // The swing starts only on the press frame and only while the manager allows a
				 // hit; GameManagerSlugFest.instance must already exist.
				 if(Input.GetMouseButtonDown(0) && GameManagerSlugFest.instance._HitBall == GameManagerSlugFest.HitBall.CanHit)
				{
					if(GameManagerSlugFest.instance._ShotHit == GameManagerSlugFest.ShotHit.Coming || GameManagerSlugFest.instance._ShotHit == GameManagerSlugFest.ShotHit.Miss)
					{
						AnimationHandlerSlugFest.instance.BatterHitAnimation();
					}
					
					
					// A hit needs both stick contact at the moment of pressing and a ball still
					// Coming; marking the shot Hit stops a later press from flicking it again.
					if(_StickControls._CollisionStay == StickControlsSlugFest.CollisionStay.Contacts && GameManagerSlugFest.instance._ShotHit == GameManagerSlugFest.ShotHit.Coming)
					{
						BallFlick();
						GameManagerSlugFest.instance._ShotHit = GameManagerSlugFest.ShotHit.Hit;						
					}
					// Reset even when nothing was hit, so a missed press uses up the swing.
					GameManagerSlugFest.instance._HitBall = GameManagerSlugFest.HitBall.NotHit;
				}

		
			
		}
		
		void BallFlick ()
		{
			if (_PlayerCreated.gameObject != null && _PlayerCreated.GetComponent<BallControlsSlugFest>()._BallState != BallControlsSlugFest.BallState.fall)
			{
				GameManagerSlugFest.instance._GameOverTime = GameManagerSlugFest.GameOverTime.ReadyForGameOverState;
				_PlayerCreated.GetComponent<BallControlsSlugFest>()._BallHitted = true;
				_StickObject.GetComponent<Renderer>().enabled = false;
				// The vertical contact offset is normalised by the stick's y scale and stored on
				// the stick controls. With _PerfectAngle 45, an offset of 0.25 gives a throwing
				// angle of 55 degrees and an off-centre factor of 5, which lowers launch speed in
				// both launch paths.
				_StickControls._YDifference = (_PlayerCreated.GetComponent<BallControlsSlugFest> ().hit1.point.y - _Stick.transform.position.y) / mfYScaleFactor;
				mf_ThrowingAngle = _StickControls._YDifference * 40f + _PerfectAngle;
				mf_OffCentreFactor = Mathf.Abs(_StickControls._YDifference * 20f);
				
				// Horizontal offsets of the two contact points become degrees at 160 per unit of
				// scale, and their sum is the direction angle. For example, a stick x scale of 1
				// and a contact 0.05 right of centre give an _xDiff of 8.
				_xDiff = 160f * (_PlayerCreated.GetComponent<BallControlsSlugFest> ().hit1.point.x - _Stick.transform.position.x) / mfXScaleFactor;
				_xDiffBg = 160f * (_PlayerCreated.GetComponent<BallControlsSlugFest> ().hit2.point.x - _StickBg.transform.position.x) / mfXScaleFactorBg;
				
				_PlayerCreated.GetComponent<TrailRenderer> ().enabled = true;
				// Both bounds are strict, so an offset equal to a limit gets the Normal launch.
				if (_StickControls._YDifference > mf_YEffectCameraMin && _StickControls._YDifference < mf_YEffectCameraMax && _xDiff > mf_XEffectCameraMin && _xDiff < mf_XEffectCameraMax)
				{
					// The integer overload of Random.Range excludes its maximum, so this yields 1
					// or 2 with equal chance, and a centred hit always gets one of the two
					// effects.
					int randomValue = UnityEngine.Random.Range (1, 3);
					switch (randomValue)
					{
					case 1:
						_CameraEffectAccordingToShot = CameraEffectAccordingToShot.SlowEffect;
						break;
					case 2:
						_CameraEffectAccordingToShot = CameraEffectAccordingToShot.ParticleEffect;
						break;
					}
				} else
				{
						_CameraEffectAccordingToShot = CameraEffectAccordingToShot.Normal;
				}
				switch (_CameraEffectAccordingToShot)
				{
				case CameraEffectAccordingToShot.Normal:
					AnimationHandlerSlugFest.instance.PlayerEnable (false);
					CameraEnableAndBallThrowNormal ();
					break;
				case CameraEffectAccordingToShot.SlowEffect:
					GameManagerSlugFest.instance.EnableSlowEffectCamera (_PlayerCreated.gameObject);
					// Kinematic keeps the ball still while the effect camera plays; the coroutine
					// undoes this and sets the timer back to Running when it launches.
					_PlayerCreated.GetComponent<Rigidbody> ().isKinematic = true;
					AnimationHandlerSlugFest.instance.PlayerEnable (false);
					StartCoroutine (CameraEnableAndBallThrow (_HitEffect));
					
					GameManagerSlugFest.instance._TimeRunning = GameManagerSlugFest.TimeRunning.None;
					break;
				case CameraEffectAccordingToShot.ParticleEffect:
					GameManagerSlugFest.instance.EnableParticleCameraEffect (_PlayerCreated.gameObject);
					_PlayerCreated.GetComponent<Rigidbody> ().isKinematic = true;
					AnimationHandlerSlugFest.instance.PlayerEnable (false);
					StartCoroutine (CameraEnableAndBallThrow (_HitEffect));
					GameManagerSlugFest.instance._TimeRunning = GameManagerSlugFest.TimeRunning.None;
					break;
				}
			}
		}
		
		/// <summary>
		/// Delayed launch for the slow and particle effects. Speed is 35 minus the off-centre
		/// factor and is used both upward and as the horizontal speed, which the clamped direction
		/// angle splits between x and z. The launch elevation is therefore always 45 degrees, and
		/// mf_ThrowingAngle plays no part. With a factor of 5 and a direction of 30, the velocity
		/// is 15, 30 and about 26.
		/// </summary>
		IEnumerator CameraEnableAndBallThrow (float pWaitTime)
		{
			yield return new WaitForSeconds(pWaitTime);
			GameManagerSlugFest.instance._TimeRunning = GameManagerSlugFest.TimeRunning.Running;
			_PlayerCreated.GetComponent<Rigidbody> ().isKinematic=false;
			_PlayerCreated.GetComponent<BallControlsSlugFest> ()._BallState = BallControlsSlugFest.BallState.Hit;
			// Clamping to plus or minus 60 degrees affects only the velocity; the camera and sound
			// choice below uses the unclamped sum.
			float directionAngle = _xDiff + _xDiffBg;
			if (directionAngle > 60f)
			{
				directionAngle = 60f;
			}
			else if (directionAngle < -60f)
			{
				directionAngle = -60f;
			}
			_PlayerCreated.GetComponent<Rigidbody> ().velocity = new Vector3 ((35f-mf_OffCentreFactor) * Mathf.Sin (directionAngle * Mathf.Deg2Rad), 
				                                                               35f - mf_OffCentreFactor,
				                                                               (35f - mf_OffCentreFactor) * Mathf.Cos (directionAngle * Mathf.Deg2Rad));
			_Stick.GetComponent<Renderer>().enabled = false;
			// The ball gets scale 2 here, against 1.5 in the normal path. The trail start width is
			// multiplied from its current value, so each call on the same ball compounds it.
			_PlayerCreated.transform.localScale = new Vector3 (2f, 2f, 2f);
			
			_PlayerCreated.gameObject.GetComponent<TrailRenderer> ().startWidth = _PlayerCreated.gameObject.GetComponent<TrailRenderer> ().startWidth * 2f;
			_PlayerCreated.GetComponent<BallControlsSlugFest> ().mbNotHitted = true;
			_PlayerCreated.GetComponent<BallControlsSlugFest> ()._HitBall = true;
			// Nine bands of the direction sum pick the camera index: below -45 gives 0, then bands
			// of 12 or 15 degrees lead up to 8 above 45, so a sum of 10 picks 5. Here bands 3 to 6
			// play clip 2 and bands 1, 2 and 7 play clip 0, each alongside clip 3. The outermost
			// bands play clip 1 at volume 5, so _hitSound needs at least four clips.
			if (_xDiff + _xDiffBg < -45f)
			{
				GameManagerSlugFest.instance.CameraEnableDisableAccordingToAngle (0, _PlayerCreated.transform);
				AudioSource.PlayClipAtPoint (_hitSound [1], Vector3.zero,5f);
			} 
			else if (_xDiff + _xDiffBg >= -45f && _xDiff + _xDiffBg < -30f)
			{
				GameManagerSlugFest.instance.CameraEnableDisableAccordingToAngle (1, _PlayerCreated.transform);
				AudioSource.PlayClipAtPoint (_hitSound [0], Vector3.zero);
				AudioSource.PlayClipAtPoint (_hitSound [3], Vector3.zero,1f);
			} 
			else if (_xDiff + _xDiffBg >= -30f && _xDiff + _xDiffBg < -18f)
			{
				GameManagerSlugFest.instance.CameraEnableDisableAccordingToAngle (2, _PlayerCreated.transform);
				AudioSource.PlayClipAtPoint (_hitSound [0], Vector3.zero);
				AudioSource.PlayClipAtPoint (_hitSound [3], Vector3.zero,1f);
			} 
			else if (_xDiff + _xDiffBg >= -18f && _xDiff + _xDiffBg < -6f)
			{
				GameManagerSlugFest.instance.CameraEnableDisableAccordingToAngle (3, _PlayerCreated.transform);
				AudioSource.PlayClipAtPoint (_hitSound [2], Vector3.zero);
				AudioSource.PlayClipAtPoint (_hitSound [3], Vector3.zero,1f);
			} 
			else if (_xDiff + _xDiffBg >= -6f && _xDiff + _xDiffBg < 6f)
			{
				GameManagerSlugFest.instance.CameraEnableDisableAccordingToAngle (4, _PlayerCreated.transform);
				AudioSource.PlayClipAtPoint (_hitSound [2], Vector3.zero);
				AudioSource.PlayClipAtPoint (_hitSound [3], Vector3.zero,1f);
			}
			else if (_xDiff + _xDiffBg >= 6f && _xDiff + _xDiffBg < 18f)
			{
				GameManagerSlugFest.instance.CameraEnableDisableAccordingToAngle (5, _PlayerCreated.transform);
				AudioSource.PlayClipAtPoint (_hitSound [2], Vector3.zero);
				AudioSource.PlayClipAtPoint (_hitSound [3], Vector3.zero,1f);
			} 
			else if (_xDiff + _xDiffBg >= 18f && _xDiff + _xDiffBg < 30f)
			{
				GameManagerSlugFest.instance.CameraEnableDisableAccordingToAngle (6, _PlayerCreated.transform);
				AudioSource.PlayClipAtPoint (_hitSound [2], Vector3.zero);
				AudioSource.PlayClipAtPoint (_hitSound [3], Vector3.zero,1f);
			}
			else if (_xDiff + _xDiffBg >= 30f && _xDiff + _xDiffBg < 45f)
			{
				GameManagerSlugFest.instance.CameraEnableDisableAccordingToAngle (7, _PlayerCreated.transform);
				AudioSource.PlayClipAtPoint (_hitSound [0], Vector3.zero);
				AudioSource.PlayClipAtPoint (_hitSound [3], Vector3.zero,1f);
			} 
			else if (_xDiff + _xDiffBg > 45f)
			{
				GameManagerSlugFest.instance.CameraEnableDisableAccordingToAngle (8, _PlayerCreated.transform);
				AudioSource.PlayClipAtPoint (_hitSound [1], Vector3.zero,5f);
			}
		}
		
		/// <summary>
		/// Immediate launch for Normal shots. It recomputes the horizontal offsets as BallFlick
		/// does. Unlike the delayed path, it uses mf_ThrowingAngle for elevation, raises speed with
		/// the direction angle, and scales everything by a factor taken from hit1.distance.
		/// </summary>
		void CameraEnableAndBallThrowNormal ()
		{
			_PlayerCreated.GetComponent<BallControlsSlugFest> ()._BallState = BallControlsSlugFest.BallState.Hit;
			_xDiff = 160f * (_PlayerCreated.GetComponent<BallControlsSlugFest> ().hit1.point.x - _Stick.transform.position.x) / mfXScaleFactor;
			_xDiffBg = 160f * (_PlayerCreated.GetComponent<BallControlsSlugFest> ().hit2.point.x - _StickBg.transform.position.x) / mfXScaleFactorBg;
			// With the defaults 1 and 1.2, a distance of 2.5 gives 1 + 2.5 * 0.2 / 5 = 1.1;
			// distances above 5 give a factor below 1.
			mf_DistanceFactor = 1f + ((5f - _PlayerCreated.GetComponent<BallControlsSlugFest> ().hit1.distance) * (_Maxvalue - _Minvalue ) / 5);
			float directionAngle;
			directionAngle = _xDiff + _xDiffBg;
			if (directionAngle > 60f)
			{
				directionAngle = 60f;
			}
			else if (directionAngle < -60f)
			{
				directionAngle = -60f;
			}
			// Wider angles add speed and off-centre contact removes it: directionAngle 30 and multiplier 2
			// give 32 + 3 - 6 = 29.
			float ballThroeVelocity = 32 + Mathf.Abs (directionAngle) / 10 - 3 * mf_OffCentreFactor;
			if (ballThroeVelocity < 20f)
			{
				// Speeds under 20 are replaced by 20 or 21, since the integer Range excludes 22.
				ballThroeVelocity = UnityEngine.Random.Range (20, 22);
			}
			// Horizontal speed is split by the direction angle and scaled by the cosine of the
			// throwing angle, while upward speed uses its sine; the absolute value keeps the ball
			// rising for a negative throwing angle. Example: speed 29, direction 30, throwing
			// angle 55 and factor 1.1 give about 9.2, 26.1 and 15.9.
			_PlayerCreated.GetComponent<Rigidbody> ().velocity = new Vector3 (ballThroeVelocity * Mathf.Sin (directionAngle * Mathf.Deg2Rad) * Mathf.Cos (mf_ThrowingAngle * Mathf.Deg2Rad)  * mf_DistanceFactor, 
				                                                               ballThroeVelocity * Mathf.Sin (Mathf.Abs (mf_ThrowingAngle) * Mathf.Deg2Rad)  * mf_DistanceFactor, 
				                                                               Mathf.Abs (ballThroeVelocity) * Mathf.Cos (directionAngle * Mathf.Deg2Rad) * Mathf.Cos (Mathf.Abs (mf_ThrowingAngle) * Mathf.Deg2Rad)  * mf_DistanceFactor);
			_Stick.GetComponent<Renderer>().enabled = false;
			_PlayerCreated.transform.localScale = new Vector3 (1.5f, 1.5f, 1.5f);
			
			_PlayerCreated.gameObject.GetComponent<TrailRenderer> ().startWidth = _PlayerCreated.gameObject.GetComponent<TrailRenderer> ().startWidth * 1.5f;
			_PlayerCreated.GetComponent<BallControlsSlugFest> ().mbNotHitted = true;
			_PlayerCreated.GetComponent<BallControlsSlugFest> ()._HitBall = true;
			// Same bands and camera indices as the delayed launch, but here every band from 1 to 7
			// plays clip 0 alongside clip 3.
			if (_xDiff + _xDiffBg < -45f)
			{
				GameManagerSlugFest.instance.CameraEnableDisableAccordingToAngle (0, _PlayerCreated.transform);
				AudioSource.PlayClipAtPoint (_hitSound [1], Vector3.zero,5f);
			} 
			else if (_xDiff + _xDiffBg >= -45f && _xDiff + _xDiffBg < -30f)
			{
				GameManagerSlugFest.instance.CameraEnableDisableAccordingToAngle (1, _PlayerCreated.transform);
				AudioSource.PlayClipAtPoint (_hitSound [0], Vector3.zero);
				AudioSource.PlayClipAtPoint (_hitSound [3], Vector3.zero,1f);
			} 
			else if (_xDiff + _xDiffBg >= -30f && _xDiff + _xDiffBg < -18f)
			{
				GameManagerSlugFest.instance.CameraEnableDisableAccordingToAngle (2, _PlayerCreated.transform);
				AudioSource.PlayClipAtPoint (_hitSound [0], Vector3.zero);
				AudioSource.PlayClipAtPoint (_hitSound [3], Vector3.zero,1f);
			} 
			else if (_xDiff + _xDiffBg >= -18f && _xDiff + _xDiffBg < -6f)
			{
				GameManagerSlugFest.instance.CameraEnableDisableAccordingToAngle (3, _PlayerCreated.transform);
				AudioSource.PlayClipAtPoint (_hitSound [0], Vector3.zero);
				AudioSource.PlayClipAtPoint (_hitSound [3], Vector3.zero,1f);
			} 
			else if (_xDiff + _xDiffBg >= -6f && _xDiff + _xDiffBg < 6f)
			{
				GameManagerSlugFest.instance.CameraEnableDisableAccordingToAngle (4, _PlayerCreated.transform);
				AudioSource.PlayClipAtPoint (_hitSound [0], Vector3.zero);
				AudioSource.PlayClipAtPoint (_hitSound [3], Vector3.zero,1f);
			}
			else if (_xDiff + _xDiffBg >= 6f && _xDiff + _xDiffBg < 18f)
			{
				GameManagerSlugFest.instance.CameraEnableDisableAccordingToAngle (5, _PlayerCreated.transform);
				AudioSource.PlayClipAtPoint (_hitSound [0], Vector3.zero);
				AudioSource.PlayClipAtPoint (_hitSound [3], Vector3.zero,1f);
			} 
			else if (_xDiff + _xDiffBg >= 18f && _xDiff + _xDiffBg < 30f)
			{
				GameManagerSlugFest.instance.CameraEnableDisableAccordingToAngle (6, _PlayerCreated.transform);
				AudioSource.PlayClipAtPoint (_hitSound [0], Vector3.zero);
				AudioSource.PlayClipAtPoint (_hitSound [3], Vector3.zero,1f);
			}
			else if (_xDiff + _xDiffBg >= 30f && _xDiff + _xDiffBg < 45f)
			{
				GameManagerSlugFest.instance.CameraEnableDisableAccordingToAngle (7, _PlayerCreated.transform);
				AudioSource.PlayClipAtPoint (_hitSound [0], Vector3.zero);
				AudioSource.PlayClipAtPoint (_hitSound [3], Vector3.zero,1f);
			} 
			else if (_xDiff + _xDiffBg > 45f)
			{
				GameManagerSlugFest.instance.CameraEnableDisableAccordingToAngle (8, _PlayerCreated.transform);
				AudioSource.PlayClipAtPoint (_hitSound [1], Vector3.zero,5f);
			}
		}
	}
}
