/*
 * Turns a mouse drag into a ball throw. Every frame the trail object is placed where the pointer
 * ray hits any collider. While mbReadForThrow is set, BallFlick tracks a press that lands on the
 * Ground collider, then sets the ball velocity from the screen-space drag and hold time once the
 * pointer crosses a Ball-tagged collider. Releasing the button ends the swipe and clears
 * mbReadForThrow, so another component must set it again before the next throw.
 */
using UnityEngine;

namespace Slugfest
{
	public class SwipeControlsSlugFest : MonoBehaviour
	{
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
		public Transform _Player;
		public Transform _PlayerCreated;
		bool mbSwipeEnded;
		bool mbThrow;
		bool AfterThrow;
		RaycastHit hit;
		float mfStartScreenX;
		float mfStartScreenY;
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
		// Use this for initialization
		void Start ()
		{
			mfDistanceBetweenMaxAndMin = _BallMaxPosition - _BallMinPosition;
		}
		
		// Update is called once per frame
		void Update ()
		{
			mfRatioBetweenXAndYMovement = mfSaveXDirectionMovement / mfSaveYDirectionMovement;
			if (Input.GetMouseButtonDown (0))
			{
				// The press is latched here and consumed only when BallFlick first sees the ray on
				// Ground, so a press made while mbReadForThrow is false still counts once it turns
				// true.
				mbMousePress = true;
			}
			
			TrailOnScreen ();
			if (mbReadForThrow)
				BallFlick ();
			
		}
		void TrailOnScreen ()
		{
			Vector3 screenPosition;
			Ray ray = _Camera.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast (ray, out hit))
			{
				screenPosition = _Camera.WorldToScreenPoint (hit.point);
				_TrailObject.position = _Camera.ScreenToWorldPoint (screenPosition);
				_TrailObject.gameObject.SetActive (true);
			} else
			{
				_TrailObject.gameObject.SetActive (false);
			}
		}
		
		void BallFlick ()
		{
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			// A release counts even over no collider.
			if (Physics.Raycast (ray, out hit) || Input.GetMouseButtonUp (0))
			{
				// When the raycast misses, hit holds no collider, so the null check lets a bare
				// release fall through to the mouse-up branch.
				if (hit.collider != null && hit.collider.name == "Ground" && mbMousePress)
				{
					mbMousePress = false;
					mbBallTouch = true;
					mfStartScreenX = Camera.main.WorldToScreenPoint (hit.point).x;
					mfStartScreenY = Camera.main.WorldToScreenPoint (hit.point).y;
					mfSaveXDirectionMovement = mfStartScreenX;
					mfSaveYDirectionMovement = mfStartScreenY;
					mbSwipeEnded = false;
					mbThrow = false;
					mfTimeAtMouseGetDown = Time.time;
				} else if (Input.GetMouseButtonUp (0))
				{
					mbBallTouch = false;
					mbSwipeEnded = true;
					mbThrow = true;
					mbReadForThrow = false;
				} else if (!mbSwipeEnded && !mbThrow && mbBallTouch && hit.collider.tag == "Ball")
				{
					
					// Reached only mid-swipe while the pointer ray is on a Ball-tagged collider; a
					// second ray, limited to _layer, gives the point the ball is moved to.
					Ray layerRay = Camera.main.ScreenPointToRay (Input.mousePosition);
					RaycastHit layerHit;
					// Only colliders on _layer are hit, at any distance.
					if (Physics.Raycast (layerRay, out layerHit, Mathf.Infinity, _layer))
					{
						if (mbBallTouch)
						{
							if (_PlayerCreated.position.z > _BallMinPosition)
							{
								if (_PlayerCreated.position.z < _BallMaxPosition)
								{
									mfTimeDurationDownAndUp = Time.time - mfTimeAtMouseGetDown;
									mfBallZPositionAtFlick = _PlayerCreated.position.z;
									// Launch elevation is linear in the ball's z: at
									// _BallMaxPosition it is _Maxangle, and at _BallMinPosition it
									// is _MinAngle. With bounds -8 and -3, _Maxangle 45 and
									// _MinAngle 15, a z of -5.5 gives 45 - 6 * 2.5 = 30 degrees.
									mfAngle = _Maxangle - ((_Maxangle - _MinAngle) / ((_BallMaxPosition - _BallMinPosition)) * (_BallMaxPosition - mfBallZPositionAtFlick));
									_PlayerCreated.position = layerHit.point;
									// Vertical drag sets forward speed and horizontal drag sets
									// sideways speed, both scaled by _ThrowSpeed. Upward speed is
									// forward speed times the tangent of the angle, so at 45
									// degrees the two are equal. Dividing all three by the hold
									// time makes quicker swipes throw harder.
									mfZdirectionVelocity = ((Camera.main.WorldToScreenPoint (layerHit.point).y - mfStartScreenY)) * _ThrowSpeed;
									
									Vector3 directionVelocity = new Vector3 ((((Camera.main.WorldToScreenPoint (layerHit.point).x - mfStartScreenX)) * _ThrowSpeed) / mfTimeDurationDownAndUp, 
						                                     (mfZdirectionVelocity * Mathf.Tan (mfAngle * Mathf.Deg2Rad)) / mfTimeDurationDownAndUp, 
						                                     (mfZdirectionVelocity / mfTimeDurationDownAndUp));
									_PlayerCreated.GetComponent<Rigidbody> ().velocity = directionVelocity;
									_PlayerCreated.gameObject.GetComponent<BallControlsSlugFest> ().BallStartAndEndPosition (true);

									// Only throws faster than 5 units per second switch to the
									// secondary camera following the ball.
									if(_PlayerCreated.GetComponent<Rigidbody> ().velocity.magnitude > 5f)
									{
										GameManagerSlugFest.instance.SecondryCameraEnableDisable(GameManagerSlugFest.GameCameraMovement.ExtraCameraEnable, _PlayerCreated.transform);
									}
								}
								
							}
							
							// This runs whenever the layer ray hits, even if the ball's z is
							// outside the window, so the ball is marked hit and the swipe closes
							// either way. Clearing mbBallTouch stops a second throw in the same
							// swipe.
							hit.collider.GetComponent<BallControlsSlugFest> ().mbNotHitted = true;
							hit.collider.GetComponent<BallControlsSlugFest> ()._BallState = BallControlsSlugFest.BallState.Hit;
							mbBallTouch = false;
							mbSwipeEnded = true;
							
							mbThrow = true;
							time = Time.time;
							print ("Ball detected");
						}
					}
				}
			}
		}
		
		void GameNextBall ()
		{}
		void GameBallHitFast ()
		{}
		void GameBallHitSlow ()
		{}
		void GameBallHitMissed ()
		{}
	}
}
