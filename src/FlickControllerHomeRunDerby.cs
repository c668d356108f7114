/*
 * Turns a mouse or touch drag into a flick on objects tagged "AI". Update runs a two-state
 * machine: it records the press position, then raycasts from Camera.main at the pointer each frame
 * while active. A bird is latched once the ray crosses it. After the pointer has moved at least
 * _swipeDistance from the press and the ray has left every AI and AIInnerBody collider, a sound
 * may play and ResetValues returns the machine to IDLE.
 */
using UnityEngine;

public class FlickControllerHomeRunDerby : MonoBehaviour 
{

	public float _swipeDistance;
	private Vector3 _mfStartTouchPosition;
	private Vector3 _mfCurrentTouchPosition;
	
	private Ray ray;
	private RaycastHit hit;
	private bool _mbAiTouch;
	private GameObject _mgHitAI;
	
	public enum _flickStates {IDLE, ACTIVE};
	public _flickStates _mCurrentState;
	
	private Vector3 _mAiHitScreenPosition;
	public AudioClip _onFlickBirdSound;
	public AudioClip _blackBirdSound;
	// Update is called once per frame
	void Update () 
	{
		if(_mCurrentState == _flickStates.IDLE &&  Input.GetMouseButtonDown(0))
		{
			_mfStartTouchPosition = Input.mousePosition;
			_mCurrentState = _flickStates.ACTIVE;
		}
		else if(_mCurrentState == _flickStates.ACTIVE)
		{
			_mfCurrentTouchPosition = Input.mousePosition;
			
			ray = Camera.main.ScreenPointToRay(_mfCurrentTouchPosition);
			if(Physics.Raycast(ray.origin, ray.direction, out hit, Mathf.Infinity))
			{
				if(hit.collider.tag == "AI" )
				{
					_mbAiTouch = true;
					_mgHitAI = hit.collider.gameObject;
					_mAiHitScreenPosition = Input.mousePosition;
				}
			}
			if(_mbAiTouch == true)
			{
				if(Vector3.Distance(_mfCurrentTouchPosition,_mfStartTouchPosition)>= _swipeDistance)
				{
					// The ray must now hit some other collider, so pointing at empty space hits
					// nothing and the gesture waits for release.
					if(Physics.Raycast(ray.origin, ray.direction, out hit, Mathf.Infinity) && hit.collider.tag != "AI" && hit.collider.tag != "AIInnerBody")
					{
						// Only birds beyond z 1.8 make a sound, but the reset below happens either
						// way.
						if(_mgHitAI.transform.position.z > 1.8f)
						{
							if(_mgHitAI.name == "Black1" || _mgHitAI.name == "Black2")
							{
								// An "SFX" value of 0 means sound effects are on.
								if(PlayerPrefs.GetInt("SFX") == 0)
								{
									AudioSource.PlayClipAtPoint(_blackBirdSound, Vector3.zero);
								}
							}
							else
							{
								if(PlayerPrefs.GetInt("SFX") == 0)
									AudioSource.PlayClipAtPoint(_onFlickBirdSound, Vector3.zero);
							}
						}
						ResetValues();
					}
					else if(Input.GetMouseButtonUp(0))
					{
						ResetValues();
					}
				}
			}
			// A release ends the gesture even with no bird touched or before the swipe distance.
			if(Input.GetMouseButtonUp(0))
			{
				ResetValues();
			}
		}
	}
	
	void ResetValues()
	{
		_mfCurrentTouchPosition = _mfStartTouchPosition = Vector3.zero;
		_mCurrentState = _flickStates.IDLE;
		_mbAiTouch = false;
	}
}
