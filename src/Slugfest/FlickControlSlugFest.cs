/*
 * Turns a pointer drag that starts on the ball into a throw. Each frame it casts from the pointer:
 * a hit on an object named Ball(Clone) arms the throw and stores that hit's screen point; a later
 * hit elsewhere, while armed, recasts against _layer, moves _PlayerCreated to that point, sets its
 * velocity from the screen drag and disarms.
 */
using UnityEngine;
#pragma warning disable 168 // variable declared but not used.
#pragma warning disable 219 // variable assigned but not used.
#pragma warning disable 414 // private field assigned but not used.

namespace Slugfest
{
		public class FlickControlSlugFest : MonoBehaviour
		{
				public Transform _Player;
				public Transform _PlayerCreated;
				public float _RefreshControlTime = 1f;
				public float _ThrowSpeed = 100f;
				public float _TimeInterval = 8f;
				public enum GameState
				{
					Play,
					PlaySecond,
					Pause,
					Resume,
					Restart,
					GameOver
				}
				public GameState _gameState;
				private bool Click;
				private bool mbThrow = true;
				private bool AfterThrow;
				private RaycastHit hit;
				public float _MinSwapeValue = 2.5f;
				public float _MaxSwapeValue = 10f;
				private float mfStartScreenX;
				private float mfStartScreenY;
				public Transform _CreatedPosition;
				private float time;
				public float _BallMinPosition = -8f;
				public float _BallMaxPosition = -3f;
				public GameObject _MainCamera;
				private bool mbBallTouch;
				public Transform _TrailObject;
				public LayerMask _layer;

				void Update ()
				{
					
						// No mouse button is read; only the pointer position matters, so moving
						// over the ball and then off it is enough to throw.
						Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
						if (Physics.Raycast (ray, out hit)) {            
								if("Ball(Clone)" == hit.collider.name)
								{
									mbThrow=false;
									mfStartScreenX=Camera.main.WorldToScreenPoint(hit.point).x;
									mfStartScreenY=Camera.main.WorldToScreenPoint(hit.point).y;
								}
								else if("Ball(Clone)" !=hit.collider.name && !mbThrow) 
								{
									Ray layerRay = Camera.main.ScreenPointToRay (Input.mousePosition);
									RaycastHit layerHit;
						
									if (Physics.Raycast (layerRay, out layerHit, Mathf.Infinity, _layer)) {

											_PlayerCreated.position = layerHit.point;
											// Velocity comes from the screen-pixel drag dX, dY: x
											// = dX·5·speed, y = dY·speed/2, z = dY·speed. With
											// speed 100 and a drag of 2 px right, 4 px up: (1000,
											// 200, 400).
											_PlayerCreated.GetComponent<Rigidbody> ().velocity = new Vector3 ((Camera.main.WorldToScreenPoint (layerHit.point).x - mfStartScreenX) * 5 * _ThrowSpeed, (Camera.main.WorldToScreenPoint (layerHit.point).y - mfStartScreenY) * _ThrowSpeed / 2, (Camera.main.WorldToScreenPoint (layerHit.point).y - mfStartScreenY) * _ThrowSpeed);
											print (layerHit.collider.name);
											time = Time.time;
											print ("Ball detected");
											mbThrow=true;
									}
								}
						}
						
						
				}

				/// <summary>
				/// Moves _TrailObject to the world point under the pointer, leaving it in place
				/// when the ray hits nothing.
				/// </summary>
				private void TrailOnScreen ()
				{
						
						Vector3 screenPosition;
						Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
						if (Physics.Raycast (ray, out hit)) {
								screenPosition = Camera.main.WorldToScreenPoint (hit.point);
								_TrailObject.position = hit.point;
						}
						
				} 
				
		}
}
