using UnityEngine;
using System.Collections;

/// <summary>
/// Trigger on an outer wall; the inspector-set out condition decides whether a touching ball ends
/// the pitch as an out, a foul, or is ignored.
/// </summary>
public class OuterWallHomeRunDerby : MonoBehaviour {

	public Transform    _Player;
	public GameObject 	_OutPrefab;
	public StickControlsHomeRunDerby _StickControls;
	public eOutCondition		_eOutCondition;					// Condition for Out
	public GameObject _Fall;

	public Vector2	_MinOutPrefabPosition;			// Minimum Position of Out Screen PopUp
	public Vector2	_MaxOutPrefabPosition;			// Maximum Position of Out Screen PopUp

	public eWallFoul _eWallFoul = eWallFoul.None;
	public enum eWallFoul
	{None = 0, Foul = 1}

	public enum eOutCondition
	{
		OutStraight,
		OutLeftRightFall,
		Dummy
	}

	public AudioClip[] _MissSound; 						// Missing Sound Withor with Ball

	private int RandomSound = 0;						// Get int value for Random Sound
	public GameObject[] _WhiffPopUp;					// Whiff Text Popup variable due to not ball struck
	public Camera _MainCamera;

	// Use this for initialization
	void Start () {
	}

	/// <summary>
	/// A ball at a wall counts nothing toward the tie total: only the tie-break's home runs do.
	/// </summary>
	void OnTriggerEnter (Collider other)
	{
		if(_eOutCondition == eOutCondition.OutStraight)
		{
		    GameManagerHomeRunDerby.instance.BatterCelebrationAndEmotion(false);
			// A ball not in the Hit state reached this wall straight from the pitch, so it gets
			// the out popup and the reset.
			if(other.GetComponent<Collider>().gameObject.GetComponent<BallControlsHomeRunDerby>()._BallState != BallControlsHomeRunDerby.BallState.Hit)
			{
				//Calculate Out Popup according world position of outer wall
				var tvBallPosition = other.GetComponent<Collider>().transform.position;	// Get position of Ball
				// Viewport coordinates run 0 to 1 across the screen, so a ball at screen centre
				// gives (0.5, 0.5) as the popup end position.
				Vector2 tvViewportPosition = _MainCamera.WorldToViewportPoint(tvBallPosition);	// Convert world position of cube to image position
				GameObject tvOutPopUp = Instantiate(_OutPrefab, Vector3.zero, Quaternion.identity) as GameObject;	// generate Prefab on same position as Out Prefab
				// The popup's first child must carry MenuItemEntryAnim, or this line throws.
				tvOutPopUp.transform.GetChild(0).gameObject.GetComponent<MenuItemEntryAnim>()._EndPos = tvViewportPosition;	// Set Prefab to new world position when it collides to wall

				GameManagerHomeRunDerby.instance._GameOverTime = GameManagerHomeRunDerby.GameOverTime.GameOverState;			// Set GameOverTime
				AnimationHandlerHomeRunDerby.instance.PlayerEnable(true);														// Enable Player on GameOverTime

				Time.timeScale = 1;												// Let time flow
				// Random.Range with ints excludes the upper bound, so this picks 0, 1 or 2 and
				// _MissSound needs at least three clips.
				RandomSound = Random.Range(0, 3);								// Get sound value for Ball miss
				// An SFX pref of 0 means sound is on; a missing key also reads as 0, so sound
				// defaults to on.
				if(PlayerPrefs.GetInt("SFX") == 0)								// Check for SFX is on or OFF
				{
				AudioSource.PlayClipAtPoint(_MissSound[RandomSound], Vector3.zero, 2);		// Play sound
				}
				// Check for ball is miss
				if(GameManagerHomeRunDerby.instance._ShotHit != GameManagerHomeRunDerby.ShotHit.Hit)
				{
					// The ball is frozen and hidden here, and it is destroyed further down in this
					// same branch.
					other.GetComponent<Rigidbody>().isKinematic = true;
					other.GetComponent<Collider>().GetComponent<Renderer>().enabled = false;
					GameManagerHomeRunDerby.instance.TextAfterBallThrow("     Out");
					_StickControls._CollisionStay = StickControlsHomeRunDerby.CollisionStay.NotContacts;
					GameObject.Find("StickImage2").GetComponent<Renderer>().enabled = false;
					GameManagerHomeRunDerby.instance._ShotHit = GameManagerHomeRunDerby.ShotHit.Miss;
				    // The next pitch becomes ready only after this delay; a ball the shot state
				    // already marks as Hit skips this reset.
				    StartCoroutine(ResetToPlayBack(1.0f));
				}
				// Picks 0 to 2, so _WhiffPopUp needs at least three entries.
				var tvWhiffIndex = Random.Range(0,3); 
				if(GameManagerHomeRunDerby.instance._HitBall == GameManagerHomeRunDerby.HitBall.NotHit)
				{
					Instantiate(_WhiffPopUp[tvWhiffIndex]);
				}
			}
			// A ball in the Hit state gets the game over, time scale and miss sound here, once.
			else
			{
		    GameManagerHomeRunDerby.instance._GameOverTime = GameManagerHomeRunDerby.GameOverTime.GameOverState;			// Set GameOverTime
		    AnimationHandlerHomeRunDerby.instance.PlayerEnable(true);														// Enable Player on GameOverTime
		    Time.timeScale = 1;												// Let time flow
		    RandomSound = Random.Range(0, 3);								// Get sound value for Ball miss
		    if(PlayerPrefs.GetInt("SFX") == 0)								// Check for SFX is on or OFF
		    {
		        AudioSource.PlayClipAtPoint(_MissSound[RandomSound], Vector3.zero, 2);		// Play sound
		    }
			}
			// The ball object is destroyed after the coroutine has started, and the coroutine
			// never uses it.
			Destroy(other.GetComponent<Collider>().gameObject);
		}
		else if(_eOutCondition == eOutCondition.OutLeftRightFall)
		{
		    GameManagerHomeRunDerby.instance.BatterCelebrationAndEmotion(false);
		    GameManagerHomeRunDerby.instance._GameOverTime = GameManagerHomeRunDerby.GameOverTime.GameOverState;			// Set GameOverTime
		    AnimationHandlerHomeRunDerby.instance.PlayerEnable(true);														// Enable Player on GameOverTime
		    Time.timeScale = 1;												// Let time flow
		    RandomSound = Random.Range(0, 3);								// Get sound value for Ball miss
		    if(PlayerPrefs.GetInt("SFX") == 0)								// Check for SFX is on or OFF
		    {
		        AudioSource.PlayClipAtPoint(_MissSound[RandomSound], Vector3.zero, 2);		// Play sound
		    }
			// Only a ball already in the Hit state counts as a foul out here; any other ball gets
			// the sound but keeps flying and is not destroyed.
			if(other.GetComponent<BallControlsHomeRunDerby>()._BallState == BallControlsHomeRunDerby.BallState.Hit)
			{
			    ScoringHomeRunDerby.instance.OutUpdate(1);						// Update Out after fouling
				GameManagerHomeRunDerby.instance.TextAfterBallThrow("     Out");	// print out text
				GameManagerHomeRunDerby.instance._ShotHit = GameManagerHomeRunDerby.ShotHit.fall;
				_StickControls._CollisionStay = StickControlsHomeRunDerby.CollisionStay.NotContacts;
				GameObject.Find("StickImage2").GetComponent<Renderer>().enabled = false;
			    Instantiate(_Fall);
			    _eWallFoul = eWallFoul.Foul;

			    // The ball is marked fall before Destroy, and Destroy takes effect at the end of
			    // the frame, so other scripts can still read the state this frame.
			    other.GetComponent<BallControlsHomeRunDerby>()._BallState = BallControlsHomeRunDerby.BallState.fall;
			    GameManagerHomeRunDerby.instance._ShotHit = GameManagerHomeRunDerby.ShotHit.fall;
			    // The foul reset also turns off the extra camera and returns the batter to idle,
			    // which the plain out reset does not do.
			    StartCoroutine(ResetToPlayBackAfterFoul(1.0f));
				Destroy(other.GetComponent<Collider>().gameObject);
			}
		}
        else if (_eOutCondition == eOutCondition.Dummy)
		{
		}
		
	}

	/// <summary>
	/// Runs on this component, so disabling or destroying the wall object stops it and the pitch
	/// never resets.
	/// </summary>
	IEnumerator ResetToPlayBack(float pTimeFotResetCamera)
	{
	    yield return new WaitForSeconds(pTimeFotResetCamera);
	    BallGenerationHomeRunDerby.instance._BallGenerationControls = BallGenerationHomeRunDerby.BallGenerationControls.BallThrow;
	    BallGenerationHomeRunDerby.instance._Pitch = BallGenerationHomeRunDerby.Pitch.ReadyForPitch;
	    GameManagerHomeRunDerby.instance._ShotHit = GameManagerHomeRunDerby.ShotHit.None;
		_eWallFoul = eWallFoul.None;
	}

	IEnumerator ResetToPlayBackAfterFoul(float pTimeForcameraBack)
	{
	    yield return new WaitForSeconds(pTimeForcameraBack);
		BallGenerationHomeRunDerby.instance._BallGenerationControls = BallGenerationHomeRunDerby.BallGenerationControls.BallThrow;
		GameManagerHomeRunDerby.instance.SecondryCameraEnableDisable(GameManagerHomeRunDerby.GameCameraMovement.ExtraCameraDisable, transform);

		BallGenerationHomeRunDerby.instance._Pitch = BallGenerationHomeRunDerby.Pitch.ReadyForPitch;

		AnimationHandlerHomeRunDerby.instance.BatterIdleAnimation();					// animate batter to Idle
		// Clearing the foul flag last lets the flag stay Foul for the whole delay.
		_eWallFoul = eWallFoul.None;
	}
}
