/*
 * Runs the pitch cycle through the public state fields _Pitch and _BallGenerationControls, which
 * other classes also set. When _Pitch is ReadyForPitch during Play, BallGerenation marks it
 * PitchBall at once, then after 0.25 s starts the pitcher animation. The next FixedUpdate that
 * sees PitchBall with BallThrow pauses throwing, sets NotPitch and spawns a random level ball 1.5
 * s later. The ball's CameraBack sets BallThrow and ReadyForPitch again after a hit, closing the
 * loop; the GameOver handler stops pitching.
 */
namespace Slugfest
{

using UnityEngine;
using System.Collections;
public class BallGenerationSlugFest : MonoBehaviour
{
	#region Object and Variables
	/// <summary>
	/// LastCreation lets one more pitch through and then becomes NotCreation, which blocks all
	/// further throws.
	/// </summary>
	public enum Generation
	{
		Creation,
		LastCreation,
		NotCreation,
	}
	
	public enum BallGenerationControls
	{
		BallThrow,
		PauseBallThrow,
	}
	public Transform _BallCreationPoint;
	public Transform _Ball;
	public Transform[] _BallType;
	private float mfTime = 0;
	public float _TimeInterval = 2;
	private Transform _transform;
	public SwipeControlsSlugFest _SwipeControl;
	
	private float mfTimeForThrowCotrols = 0;
	public float _TimeIntervalForThrowCotrols = 0.3f;
	
	public TabControlsSlugFest _TabControls;
	public Transform CreatedBall;
	public Generation _Generation;
	public BallGenerationControls _BallGenerationControls;
	public static BallGenerationSlugFest instance;
	public enum Pitch
	{
		ReadyForPitch,
		NotPitch,
		PitchBall,		
		BeforeReadyForPitch,// before switing ReadyForPitch from PitchBall
	}
	private bool pitch;
	public Pitch _Pitch;
	public Transform _LevelIncreseDecreseParticles;

	public ScoringSlugFest _ScoringAndLevelManager;
	public GameObject _DummyCamera;
	public GameObject _Stick;
	private Vector3 mvStickPosition;
	public GameObject _Picher;
	public Transform _Parent;
	#endregion
	
	/// <summary>
	/// Start
	/// </summary>
	void Start()
	{
		_transform = transform;
		EventManagerSlugFest.instance.GameOver += GameOver;
		instance = this;
		_ScoringAndLevelManager = GameObject.Find("Scoring").GetComponent<ScoringSlugFest>();
		// The stick parent's starting position, which StickPosition(true) restores before each
		// pitch.
		mvStickPosition = _Parent.transform.position;
	}
	
	/// <summary>
	/// FixedUpdate is called once per frame
	/// </summary>
	void FixedUpdate()
	{
		if(_Generation != Generation.NotCreation && _BallGenerationControls == BallGenerationControls.BallThrow && _Pitch == Pitch.PitchBall)
		{
			if (_Generation == Generation.LastCreation)
			{
				_Generation = Generation.NotCreation;
			}
			GameManagerSlugFest.instance.TextAfterBallThrow(null);
			_BallGenerationControls = BallGenerationControls.PauseBallThrow;
			_Pitch = Pitch.NotPitch;
			if(GameManagerSlugFest.instance._gameState == GameManagerSlugFest.GameState.Play)
			{
				StartCoroutine(BallGenerateWithTime(1.5f));
			}
		}
		
		if(Time.time - mfTimeForThrowCotrols > _TimeIntervalForThrowCotrols + _TimeInterval)
		{
			mfTimeForThrowCotrols = Time.time - _TimeIntervalForThrowCotrols;
		}
		// BallGerenation sets PitchBall before its first wait, so each ReadyForPitch starts only
		// one coroutine.
		if(_Pitch == Pitch.ReadyForPitch && GameManagerSlugFest.instance._gameState == GameManagerSlugFest.GameState.Play)
		{
			StartCoroutine(BallGerenation(0.25f));
		}
	}
	
	
	
	IEnumerator BallGenerateWithTime(float pWaitForBallThrow)
	{
		yield return new WaitForSeconds (pWaitForBallThrow);
			// Integer Random.Range gives an index from 0 to 8 into the current level's _Ball
			// array, so each level needs at least nine balls; the ball spawns at the creation
			// point, turned 90 degrees about y.
			CreatedBall = Instantiate(_ScoringAndLevelManager._LevelManager[_ScoringAndLevelManager._CurrentCount]._Ball[Random.Range(0,9)], _BallCreationPoint.position +new Vector3(0,0,0), Quaternion.Euler(0,90,0)) as Transform;
		
		// The new ball goes to the tab controls and the dummy camera, and the dummy camera is told
		// to start saving positions.
		_TabControls._PlayerCreated = CreatedBall.gameObject;
		_DummyCamera.GetComponent<DummyCameraScriptSlugFest>()._Player = CreatedBall;
		_DummyCamera.GetComponent<DummyCameraScriptSlugFest>()._BallPositionRecord = DummyCameraScriptSlugFest.BallPositionRecord.PositionSave;
		GameManagerSlugFest.instance._CameraLookAt = GameManagerSlugFest.CameraLookAt.LookAt;
		AnimationHandlerSlugFest.instance.BatterBackForHitAnimation();
		
	}

	/// <summary>
	/// StickPosition
	/// </summary>
	/// <param name="pbActiveOrDeactive">If set to <c>true</c> p b active or deactive.</param>
	public void StickPosition(bool pbActiveOrDeactive)
	{
		// The saved position is restored only when showing the stick; hiding just turns off the
		// renderer and leaves the position as it is.
		if(pbActiveOrDeactive == true)
		{
			_Parent.transform.position = mvStickPosition;
		}
		_Stick.GetComponent<Renderer>().enabled = pbActiveOrDeactive;
	}
	
	#region Event


	/// <summary>
	/// Raises the game over event.
	/// </summary>
	private void GameOver()
	{
		_Pitch = Pitch.NotPitch;
	}
	#endregion
	
		#region Coroutine
	private IEnumerator BallGerenation(float pWaitForAnimation)
	{
		GameManagerSlugFest.instance._GameOverTime = GameManagerSlugFest.GameOverTime.ReadyForGameOverState;
		_Pitch = Pitch.PitchBall;
		GameManagerSlugFest.instance._ShotHit = GameManagerSlugFest.ShotHit.None;
		
		yield return new WaitForSeconds(pWaitForAnimation);
		// If the game ended during the wait, the pitch is abandoned without the animation, the
		// stick reset or the Coming state.
		if(GameManagerSlugFest.instance._gameState == GameManagerSlugFest.GameState.GameOver)
			yield break;
		
		_Picher.GetComponent<Animation>().CrossFadeQueued("pitch");
		StickPosition(true);
		GameManagerSlugFest.instance._ShotHit = GameManagerSlugFest.ShotHit.Coming;
		AnimationHandlerSlugFest.instance.BatterIdleAnimation();
		
	}
		#endregion
}
}
