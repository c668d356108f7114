using UnityEngine;
#pragma warning disable 168 // variable declared but not used.
#pragma warning disable 219 // variable assigned but not used.
#pragma warning disable 414 // private field assigned but not used.

namespace Slugfest
{
		/// <summary>
		/// Swipe detector. A press makes it ACTIVE. Once the pointer has passed over an "AI"
		/// collider and moved _swipeDistance from the press point, it sounds when the pointer
		/// leaves the bird, then resets; a release resets it as well.
		/// </summary>
		public class FlickControllerSlugFest : MonoBehaviour
		{
				//length of wipe to be detect
				public float _swipeDistance;
				//start position where we press from
				private Vector3 _mfStartTouchPosition;
				//srcreen position where release
				private Vector3 _mfCurrentTouchPosition;
				//for ray casting according to start and end position on screen
				private Ray ray;
				//ray casting position where touch start or end
				private RaycastHit hit;
				//rais casting ai hit
				private bool _mbAiTouch;
				//if raycasting hit on clic inisitally then store that ai gameobject
				private GameObject _mgHitAI;

				public enum _flickStates
				{
					IDLE,
					ACTIVE
				}
				//current state of gesture detector
				public _flickStates _mCurrentState;
				//screen position of raycasted ai
				private Vector3 _mAiHitScreenPosition;
				//sound when birds are shot
				public AudioClip _onFlickBirdSound;
				public AudioClip _blackBirdSound;
		
				void Update ()
				{		
						//create a ray from the mouse click position
						if (_mCurrentState == _flickStates.IDLE && Input.GetMouseButtonDown (0)) {
								//set initial firts position of touch gesture
								_mfStartTouchPosition = Input.mousePosition;
								//change state to active
								_mCurrentState = _flickStates.ACTIVE;
					
						} else if (_mCurrentState == _flickStates.ACTIVE) {
								//when touch is active then keep updaing its postion
								_mfCurrentTouchPosition = Input.mousePosition;
								ray = Camera.main.ScreenPointToRay (_mfCurrentTouchPosition);	
								// The last AI hit stays remembered after the pointer moves off it.
								if (Physics.Raycast (ray.origin, ray.direction, out hit, Mathf.Infinity) && hit.collider.tag == "AI") {								
										_mbAiTouch = true;
										_mgHitAI = hit.collider.gameObject;
										_mAiHitScreenPosition = Input.mousePosition;
								}
						
								// The distance is in screen pixels, since both points are mouse
								// positions.
								if (_mbAiTouch && Vector3.Distance (_mfCurrentTouchPosition, _mfStartTouchPosition) >= _swipeDistance) {
										//play sound when bird is shot
										if (Physics.Raycast (ray.origin, ray.direction, out hit, Mathf.Infinity) && hit.collider.tag != "AI" && hit.collider.tag != "AIInnerBody") {
												// The z limit gates only the sound; the reset below
												// happens either way.
												if (_mgHitAI.transform.position.z > 1.8f) {
														if (_mgHitAI.name == "Black1" || _mgHitAI.name == "Black2") {
																// One-shot sound placed at the world origin.
																AudioSource.PlayClipAtPoint (_blackBirdSound, Vector3.zero);
														} else {
																AudioSource.PlayClipAtPoint (_onFlickBirdSound, Vector3.zero);
														}
												}
												ResetValues ();
										} else if (Input.GetMouseButtonUp (0)) {
												ResetValues ();
										}
								} else if (Input.GetMouseButtonUp (0)) {
										ResetValues ();
								}
						}
				
				}
		
				private void ResetValues ()
				{
						//reset vales starting ending postion
						_mfCurrentTouchPosition = _mfStartTouchPosition = Vector3.zero;
						_mCurrentState = _flickStates.IDLE;
						//ai haven't touch yet
						_mbAiTouch = false;
				}
		}
}
