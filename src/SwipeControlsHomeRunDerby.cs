/*
 * Turns a drag that starts on the ground into a throw velocity for the _PlayerCreated ball. Update
 * latches a mouse press, keeps the trail object on the surface under the cursor, and runs
 * BallFlick while mbReadForThrow is set; this class only clears that flag. BallFlick records the
 * screen point and time of a press on the collider named Ground, ends the swipe on release, and
 * while dragging over a Ball-tagged collider sets the velocity from screen distance, drag time and
 * an angle taken from the ball's z position.
 */
using UnityEngine;
public class SwipeControlsHomeRunDerby : MonoBehaviour {

	public Transform _Player,_PlayerCreated;
	bool mbSwipeEnded,mbThrow,AfterThrow;
	RaycastHit hit;
	float mfStartScreenX,mfStartScreenY;
	float time,mfBallSpeed;
	public enum GameState{Play,PlaySecond,Pause,Resume,Restart,GameOver}
	public GameState _gameState;
	public float _ThrowSpeed = 100f;
	public float _TimeInterval = 8f;
	public Transform _CreatedPosition;
	bool mbBallTouch;
	public Transform _TrailObject;
	public LayerMask _layer;
	float mfSaveXDirectionMovement,mfSaveYDirectionMovement,mfRatioBetweenXAndYMovement;
	float mfAngle = 10f;
	public float _MinSwapeValue = 2.5f;
	public float  _MaxSwapeValue = 10f;
	public float _BallMinPosition = -8f;
	public float _BallMaxPosition = -3f;
	public bool mbReadForThrow;
	float mfZdirectionVelocity;
	float mfDistanceBetweenMaxAndMin;
	public float _RefreshControlTime=1;
	public float _MinAngle;
	float mfBallZPositionAtFlick,mfTimeAtMouseGetDown;
	public float _Maxangle=45f;
	float mfTimeDurationDownAndUp;
	public Camera _Camera;
	public GameObject _MainCamera,_BallFollowCamera;
	public Transform _BallDropPositionPrediction;
	public float mfMinForce;
        
	void Start ()
	{
		mfDistanceBetweenMaxAndMin = _BallMaxPosition - _BallMinPosition;
	}
	bool mbMousePress;
	void Update ()
	{

	
		mfRatioBetweenXAndYMovement = mfSaveXDirectionMovement/mfSaveYDirectionMovement;
	    if (Input.GetMouseButtonDown(0)) 
		{
			// The press stays latched until BallFlick sees it over Ground, so it can be consumed
			// on a later frame.
			mbMousePress = true;
		}
		TrailOnScreen();
		if(mbReadForThrow)
		{
			BallFlick();
		}
	}
		
	void TrailOnScreen()
	{
		Ray ray = _Camera.ScreenPointToRay(Input.mousePosition);
		if (Physics.Raycast(ray,out hit)) 
		{
			Vector3 screenPosition = _Camera.WorldToScreenPoint(hit.point);
			// The round trip through screen space returns the hit point itself, so the trail sits
			// on the surface under the cursor.
			_TrailObject.position = _Camera.ScreenToWorldPoint(screenPosition);
			_TrailObject.gameObject.SetActive(true);
		}
		else
		{
			_TrailObject.gameObject.SetActive(false);
		}
		
	}

	void BallFlick()
	{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				// A release counts even over no collider.
				if(Physics.Raycast(ray,out hit) || Input.GetMouseButtonUp(0))
				{
					
				if(hit.collider != null && hit.collider.name == "Ground" && mbMousePress)
				{mbMousePress = false;
					mbBallTouch = true;
			     
					mfStartScreenX = Camera.main.WorldToScreenPoint(hit.point).x;
					mfStartScreenY =Camera.main.WorldToScreenPoint(hit.point).y;
					mfSaveXDirectionMovement = mfStartScreenX;
					mfSaveYDirectionMovement = mfStartScreenY;
						mbSwipeEnded = false;
					mbThrow = false;
						  mfTimeAtMouseGetDown = Time.time;
					
				}
				     
                       else if(Input.GetMouseButtonUp(0) )
							{
								// A release clears mbReadForThrow, so BallFlick stops running
								// until other code sets it again.
								mbBallTouch = false;
								 
								 mbSwipeEnded = true;
							mbThrow = true;
								 mbReadForThrow = false;
								
							}
						else if(!mbSwipeEnded && !mbThrow && mbBallTouch && hit.collider.tag == "Ball")
						{
							
							Ray layerRay = Camera.main.ScreenPointToRay(Input.mousePosition);
						   RaycastHit layerHit ;
						 if(Physics.Raycast(layerRay,out layerHit,Mathf.Infinity,_layer)&&mbBallTouch)
						 {
												if(_PlayerCreated.position.z>_BallMinPosition)
												   {
													if(_PlayerCreated.position.z<_BallMaxPosition)
															 {
														mfTimeDurationDownAndUp = Time.time - mfTimeAtMouseGetDown;
																   mfBallZPositionAtFlick = _PlayerCreated.position.z;
																	// The angle runs linearly from _MinAngle at
																	// _BallMinPosition to _Maxangle at _BallMaxPosition;
																	// with 0 and 45 over -8 to -3, a ball at z -5.5 gets
																	// 22.5 degrees.
																	mfAngle = _Maxangle-(_Maxangle-_MinAngle)/(_BallMaxPosition-_BallMinPosition)*(_BallMaxPosition-mfBallZPositionAtFlick);
															_PlayerCreated.position = layerHit.point;
															mfZdirectionVelocity = (Camera.main.WorldToScreenPoint(layerHit.point).y-mfStartScreenY)*_ThrowSpeed;
															// Screen distance in pixels times _ThrowSpeed,
															// divided by drag time, gives x and z; y is z times
															// tan(angle). Example: _ThrowSpeed 0.01, 200 px up,
															// 0.5 s and 45 degrees give z 4 and y 4.
															Vector3 vel = new Vector3((Camera.main.WorldToScreenPoint(layerHit.point).x-mfStartScreenX)*_ThrowSpeed/mfTimeDurationDownAndUp
															                          ,mfZdirectionVelocity*Mathf.Tan(mfAngle*Mathf.Deg2Rad)/mfTimeDurationDownAndUp
															                          ,mfZdirectionVelocity/mfTimeDurationDownAndUp);
															_PlayerCreated.GetComponent<Rigidbody>().velocity = vel;
																   _PlayerCreated.gameObject.GetComponent<BallControlsHomeRunDerby>().BallStartAndEndPosition(true);
															if(_PlayerCreated.GetComponent<Rigidbody>().velocity.magnitude> 5)
															{
																GameManagerHomeRunDerby.instance.SecondryCameraEnableDisable(GameManagerHomeRunDerby.GameCameraMovement.ExtraCameraEnable,_PlayerCreated.transform);

															}
																   
																}
													
											 }
											// These run whenever the layer ray hits, even when the
											// z range check skipped the throw; the set flags block
											// further drags until the next press on Ground.
											hit.collider.GetComponent<BallControlsHomeRunDerby>().mbNotHitted = true;
											hit.collider.GetComponent<BallControlsHomeRunDerby>()._BallState = BallControlsHomeRunDerby.BallState.Hit;
													mbSwipeEnded = true;
														mbThrow = true;
								 mbBallTouch = false;
                                   time = Time.time;
								print("Ball detected");
						 }
					}
					}
				
				}



	void GameNextBall()
	{

	}

	void GameBallHitFast()
	{
		
	}

	void GameBallHitSlow()
	{
	}

	void GameBallHitMissed()
	{
	}

}
