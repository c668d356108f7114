/*
 * Runs the pitch cycle during play. FixedUpdate reads the shared _Pitch state. ReadyForPitch
 * starts BallGerenation, which sets PitchBall at once. On the next step, PitchBall pauses throwing
 * and schedules BallGenerateWithTime, which spawns a ball prefab for the current level. The new
 * ball is handed to the tab controls, the dummy camera and the batter animation. _Generation
 * limits further spawns, and the GameOver event stops pitching.
 */
using UnityEngine;
using System.Collections;


public class BallGenerationHomeRunDerby : MonoBehaviour
{
    public Transform _BallCreationPoint, _Ball ;
    public Transform[] _BallType ;
    float mfTime ;
	Transform _transform ;
	public float _TimeInterval = 2f ;
	
	//For control the throw.
	public SwipeControlsHomeRunDerby _SwipeControl ;
	public TabControlsHomeRunDerby _TabControls ;
	float mfTimeForThrowCotrols ;
	public float _TimeIntervalForThrowCotrols = 0.3f ;
	
    public Transform CreatedBall ;


        public enum Generation
        {
            Creation,
            LastCreation,
            NotCreation
        }
        /// <summary>
        /// Creation keeps spawning. LastCreation lets one more PitchBall through and then becomes
        /// NotCreation, which stops the spawn branch in FixedUpdate. The ReadyForPitch branch does
        /// not read this field.
        /// </summary>
        public Generation _Generation;


        public enum BallGenerationControls
        {
            BallThrow,
            PauseBallThrow
        }
        /// <summary>
        /// FixedUpdate sets this to PauseBallThrow after each spawn is scheduled, and this class
        /// never sets it back, so no further ball is spawned from here until it is reset to
        /// BallThrow.
        /// </summary>
        public BallGenerationControls _BallGenerationControls;

        public static BallGenerationHomeRunDerby instance ;

        bool pitch ;

        public enum Pitch
        {
            ReadyForPitch,
            NotPitch,
            PitchBall,
            BeforeReadyForPitch
        }
        public Pitch _Pitch;


    public Transform _LevelIncreseDecreseParticles;

    public ScoringHomeRunDerby _ScoringAndLevelManager ;


	public GameObject _DummyCamera ;

	public GameObject _Stick ;

	//For Stick position on level up and level dowm.
	//Default stick position is set.
	Vector3 mvStickPosition ;

	public GameObject _Picher ;

    public Transform _Parent;

    public enum BallType
    {
        Normal,
        EffectBall
    }
    public BallType _BallTypeWithTime;

        void Start()
        {
            _transform = transform;
            // Assumes EventManagerHomeRunDerby.instance is already set, which happens only in that
            // class's Start.
            EventManagerHomeRunDerby.instance.GameOver += GameOver;
            instance = this;
            _ScoringAndLevelManager = GameObject.Find("Scoring").GetComponent<ScoringHomeRunDerby>();
            // Captured once, so StickPosition(true) can return _Parent to this point before each
            // pitch.
            mvStickPosition = _Parent.transform.position;
        }
		
        void FixedUpdate()
        {
            if (GameManagerHomeRunDerby.instance._gameState == GameManagerHomeRunDerby.GameState.Play)
            {
                if (_Generation != Generation.NotCreation)
                {
                    if (_BallGenerationControls == BallGenerationControls.BallThrow)
                    {
                        if (_Pitch == Pitch.PitchBall)
                        {
                            // LastCreation lets this one ball through and then spawning stops.
                            if (_Generation == Generation.LastCreation)
                            {
                                _Generation = Generation.NotCreation;
                            }


                            GameManagerHomeRunDerby.instance.TextAfterBallThrow(null);


                            // Pausing the throw controls and clearing _Pitch make this branch run
                            // once per pitch.
                            _BallGenerationControls = BallGenerationControls.PauseBallThrow;

                            _Pitch = Pitch.NotPitch;

                            if (GameManagerHomeRunDerby.instance._gameState == GameManagerHomeRunDerby.GameState.Play)
                            {
                                // The extra 1.25 s puts the spawn after BallGerenation's own
                                // _BallThrowTime wait. With a throw time of 2 s, the pitcher
                                // animation starts about 2 s after this step and the ball appears
                                // about 3.25 s after it.
                                StartCoroutine(BallGenerateWithTime(GameManagerHomeRunDerby.instance._BallThrowTime + 1.25f));
                            }
                        }
                    }
                }

                // Once more than _TimeIntervalForThrowCotrols + _TimeInterval has passed (0.3 + 2
                // = 2.3 s by default), the timer is moved so that exactly 0.3 s reads as elapsed.
                if ((Time.time - mfTimeForThrowCotrols) > (_TimeIntervalForThrowCotrols+_TimeInterval))
                {
                    mfTimeForThrowCotrols = Time.time - _TimeIntervalForThrowCotrols;
                }


                //Pitching
                if (_Pitch == Pitch.ReadyForPitch)
                {

                    if (GameManagerHomeRunDerby.instance._gameState == GameManagerHomeRunDerby.GameState.Play)
                    {
                        // GoodFeelling pairs the pitcher's bad reaction with the batter's good
                        // one, and SadFeelling does the reverse. Any other value plays neither.
                        if (GameManagerHomeRunDerby.instance._ExtraPitcherGoodSadFeel == GameManagerHomeRunDerby.ExtraPitcherGoodSadFeel.GoodFeelling)
                        {
                            AnimationHandlerHomeRunDerby.instance.PitcherBadReaction();
                            AnimationHandlerHomeRunDerby.instance.BatterGoodReaction();
                        }

                        else if (GameManagerHomeRunDerby.instance._ExtraPitcherGoodSadFeel == GameManagerHomeRunDerby.ExtraPitcherGoodSadFeel.SadFeelling)
                        {
                            AnimationHandlerHomeRunDerby.instance.PitcherGoodReaction();
                            AnimationHandlerHomeRunDerby.instance.BatterBadReaction();
                        }
                        
                        // StartCoroutine runs BallGerenation up to its first yield immediately.
                        // _Pitch is therefore already PitchBall when this returns, and this branch
                        // does not start a second coroutine on the next step.
                        StartCoroutine(BallGerenation(GameManagerHomeRunDerby.instance._BallThrowTime));

                        
                    }
                }
            }
        }

    //Wait time is given for camera folow.
    IEnumerator BallGenerateWithTime(float pWaitForBallThrow)
    {
        yield return new WaitForSeconds(pWaitForBallThrow);
        if (GameManagerHomeRunDerby.instance._gameState == GameManagerHomeRunDerby.GameState.Play)
        {
            switch (_BallTypeWithTime)
            {
                case BallType.Normal:
                    // With int arguments Random.Range excludes the upper bound. Normal balls take
                    // indices 0 to 9 and effect balls 10 to 19 of the current level's _Ball array,
                    // so that array needs 20 entries for effect balls.
                    CreatedBall = Instantiate(_ScoringAndLevelManager._LevelManager[_ScoringAndLevelManager._CurrentCount]._Ball[Random.Range(0,10)], _BallCreationPoint.position + new Vector3(0, 0, 0), Quaternion.Euler(0, 90, 0)) as Transform;
                    break;
                case BallType.EffectBall:
                    CreatedBall = Instantiate(_ScoringAndLevelManager._LevelManager[_ScoringAndLevelManager._CurrentCount]._Ball[Random.Range(10, 20)], _BallCreationPoint.position + new Vector3(0, 0, 0), Quaternion.Euler(0, 90, 0)) as Transform;
                    break;
            }
            


            // The new ball goes to the tab controls and becomes the dummy camera's target with
            // recording switched on. The game camera is then told to look at it.
            _TabControls.Init(CreatedBall.gameObject) ;


            _DummyCamera.GetComponent<DummyCameraScriptHomeRunDerby>()._Player = CreatedBall;
            _DummyCamera.GetComponent<DummyCameraScriptHomeRunDerby>()._BallPositionRecord = DummyCameraScriptHomeRunDerby.BallPositionRecord.PositionSave;


            GameManagerHomeRunDerby.instance._CameraLookAt = GameManagerHomeRunDerby.CameraLookAt.LookAt;
            
            AnimationHandlerHomeRunDerby.instance.BatterBackForHitAnimation();

        }
    }

	
	public void StickPosition(bool pbActiveOrDeactive)
	{
		// Only activation moves the stick back to its saved position. Deactivation just hides the
		// renderer and leaves the stick where it is.
		if(pbActiveOrDeactive == true)
		{
			_Parent.transform.position = mvStickPosition ;
		}

		_Stick.GetComponent<Renderer>().enabled = pbActiveOrDeactive ;
	}

    void GameOver()
    {
        // Clearing _Pitch stops both pitch branches in FixedUpdate. A ball already scheduled by
        // BallGenerateWithTime checks the game state itself before spawning.
        _Pitch = Pitch.NotPitch;
    }

    IEnumerator BallGerenation(float pWaitForAnimation)
    {
        // Everything before the yield runs in the same step as the StartCoroutine call.
        GameManagerHomeRunDerby.instance._GameOverTime = GameManagerHomeRunDerby.GameOverTime.ReadyForGameOverState;

        _Pitch = Pitch.PitchBall;
        GameManagerHomeRunDerby.instance._ShotHit = GameManagerHomeRunDerby.ShotHit.None;

        yield return new WaitForSeconds(pWaitForAnimation);
        // If the game ended during the wait, the pitcher animation, the stick and ShotHit.Coming
        // are all skipped.
        if (GameManagerHomeRunDerby.instance._gameState == GameManagerHomeRunDerby.GameState.GameOver)
            yield break;

        AnimationHandlerHomeRunDerby.instance.PitcherAnimation();


		StickPosition(true);//true means stick active.


        GameManagerHomeRunDerby.instance._ShotHit = GameManagerHomeRunDerby.ShotHit.Coming;

        AnimationHandlerHomeRunDerby.instance.BatterIdleAnimation();
    }

}
