/*
 * Controls one pitched ball in a home-run batting game, from the throw through the scoring of a
 * hit to its own removal. Awake picks random sideways and vertical values for the ball type and
 * pushes the ball toward the bat. FixedUpdate then keeps adding forces that change at a switch
 * distance, so the ball curves or sinks. Update raycasts backward each frame to tell the stick
 * controller whether the ball is lined up with the bat or its base, and keeps the shadow under the
 * ball. Once other code sets the state to Hit, OnCollisionEnter sends each impact to a scoring
 * method by the collider's tag or name. Each path scores four times the horizontal distance from
 * the camera, updates the shared statistics and score singletons, shows popups and starts
 * CameraBack, which readies the next pitch and destroys the ball. Pause and resume handlers are
 * subscribed in Awake and removed on every path that destroys the ball.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// One component sits on each ball; the static instance points at whichever ball ran Start most
/// recently.
/// </summary>
public class BallControlsHomeRunDerby : MonoBehaviour
{
    #region public variables
    /// <summary>
    /// Seconds since mfTime, with the state still None, after which the ball raises
    /// mbCallAnotherBall; 20 seconds beyond that it destroys itself.
    /// </summary>
    public float _DestrotTime = 5f;
    public float _RegionRnage = 200f;
    public float _ChangeDirectionTime = 1f;
    public float _SpeedForRightleftMovement = .1f;
    public float _speedForUpDownMovement = .1f;
    float Multiplier = 10;
    /// <summary>
    /// Applied once in Awake as a force along -Z, toward the stick, for the four ball types that
    /// have a case there.
    /// </summary>
    public float _Speed = 150;
    /// <summary>
    /// While this is false, FixedUpdate keeps applying the pitch forces; nothing in this class sets
    /// it.
    /// </summary>
    public bool mbNotHitted = false;
    public Transform _Shadow;
    private Ray ray;
    private RaycastHit hit;
    public static BallControlsHomeRunDerby instance;
    /// <summary>
    /// Only the Hit state enables the scoring branches of OnCollisionEnter, and every scoring path
    /// puts it back to None.
    /// </summary>
    public BallState _BallState;
    public Transform _Score;
    public GUIText ScoreCreated;
    public Transform _Distance;
    public Transform _MainCamera;
    public Transform _SecondryCamera;

    /// <summary>
    /// The initializer is a bitmask: 21 is binary 10101, which selects layers 0, 2 and 4; an
    /// inspector value replaces it.
    /// </summary>
    public LayerMask _Sticklayer = 21;
    public BallType _BallType;
    bool mb_MoveEffect = false;
    int RandomValue;
    public UpDownMovement _UpDownMovement;
    float mfUpDownLeftRightTime;
    bool mbCallAnotherBall = false;
    public Transform _OutPrefab;
    /// <summary>
    /// Start and end points are recorded by BallStartAndEndPosition, start first.
    /// </summary>
    Vector3 mvBallStartPosition;
    Vector3 mvBallEndPosition;
    float mfTotalScoreInThatShot;
    /// <summary>
    /// Compared with the distance score, which is four times the world distance. It is not compared
    /// with the world distance itself.
    /// </summary>
    public int _MonsterHitDistance = 500;
    public GameObject _ScorePopUp;
    Ray _ray;
    public RaycastHit hit1;
    public RaycastHit hit2;
    RaycastHit hitSurface;
    public StickControlsHomeRunDerby _StickControls;
    float XBatScale;
    float YBatScale;
    float mfBatXPosition;
    float mfBatYPosition;
    float XDiffrence;
    float Ydifference;
    public GameObject _TotalScorePrefab;
    public GameObject _TotalScorePrefabGreen;
    public GameObject _HomeRunPopUp;
    /// <summary>
    /// In Arcade mode every prefab in this array is instantiated, in order, and its text children
    /// are filled in.
    /// </summary>
    public GameObject[] _HomeRunPopUpOneByOne;
    public GameObject _HomeRunPopUpDerby;
    public GameObject _HomeRunOutPopUp;
    public GameObject[] _HomeRunOutPopUpOneByOne;
    public GameObject _HomeRunOutPopUpDerby;
    public GameObject _MonsterHitPopUp;
    public GameObject[] _MonsterHitPopUpOneByOne;
    public GameObject _MonsterHitPopUpDerby;
    public GameObject _LightHitPopUp;
    public GameObject[] _LightHitPopUpOneByOne;
    public GameObject _LightHitPopUpDerby;
    public GameObject _SpeedPopUp;
    /// <summary>
    /// Seconds after creation before the speed popup appears; see SpeedPopUp for why it appears
    /// only once in practice.
    /// </summary>
    public float _TimeIntervalToSpeedPopUp = 5f;
    Vector3 mvSaveBallvelocity;
    public GameObject _DistanceObject;
    public TextMesh _GuiTextObject;
    /// <summary>
    /// Added to the ground point under the ball so the shadow sits 0.02 above the surface and one
    /// unit toward -Z.
    /// </summary>
    Vector3 mvhitpointmargin;
    [SerializeField]
    Transform _Camera;
    float mfTimeForBallCreated;
    float randomValueX;
    float randomValueY;
    public LayerMask _StickLayerBase;
    public GameObject _Stick;
    private Transform _Sticktransform;
    /// <summary>
    /// All three are Z differences from ball to stick, positive while the ball is still on the +Z
    /// side. The switch value is fixed per type in Awake.
    /// </summary>
    float mf_DistanceToStickAtStart;
    float mf_DistanceToStickAtSwitch;
    float mf_DistanceToStick;
    BallGenerationHomeRunDerby _BallGeneration;
    public AudioClip[] _GoodReaction;
    int RandomGoodReactionSound;
    public AudioClip _ScoreSound;
    int Score;
    /// <summary>
    /// These are XZ projections, with Y forced to 0, so height never changes the distance score.
    /// </summary>
    Vector3 mvBallPositionXZ;
    Vector3 mvMainCameraPositionXZ;
    float mfTimeForSpeedPopUp;
    GameObject SpeedPopUpObject;
    public GameObject _HitPopUp;
    public GameObject _Score250;
    public bool _BallHitted = false;
    public AudioClip _HitSound;
    public bool _HitBall;
    /// <summary>
    /// Time at which Update last saw _HitBall raised; CollisionOnSurface measures its 0.5 s delay
    /// from here.
    /// </summary>
    float mfTimeForHit;
    public GameObject _Particles;
    public GameObject _LightHitParticles;
    /// <summary>
    /// Indexed 0, 1 and 2 for the 2X, 3X and 5X targets, so it needs at least three entries.
    /// </summary>
    public GameObject[] _MultiplyerParcial;
   
    #endregion
    #region public enums
    public enum BallSpecialType
    {
        NONE,
        GOLDEN,
        SILVER

    }

    public enum BallState
    {
        None,
        Hit,
        NotHit,
        fall
    }

    /// <summary>
    /// Normal, Testing and RightLeftTopDownExtra have no case in Awake or FixedUpdate. They get no
    /// push, no steering force and no speed popup text.
    /// </summary>
    public enum BallType
    {
        Fast,
        Normal,
        RightLeft,
        TopDown,
        RightLeftTopDown,
        Testing,
        RightLeftTopDownExtra,
    }
    public enum UpDownMovement
    {
        Up,
        Down
    }
    #endregion
    #region public Reference variables
    /// <summary>
    /// Filled in by GamePause and written back to the rigidbody by GameResume.
    /// </summary>
    public Vector3 _VelocitySave;
    public Transform _ParticlePlane;
    Vector3 mvBallPositionTemp;
    public BallSpecialType _BallSpecialType;
    #endregion
    #region private Components
    Rigidbody mRigidBody;
    /// <summary>
    /// Used as Euler angles, so the particle plane keeps a (0, 0, 1) degree rotation until the ball
    /// is hit.
    /// </summary>
    Vector3 mvBallEffectBeforeHitAngle;
    #endregion

    /// <summary>
    /// Only the Z component of camera minus ball.
    /// </summary>
    private float mfDistanceMainCameraToBall;
    #region public Hideinspector variables
    [HideInInspector]
    public float xfMin;
    [HideInInspector]
    public float xfMax;
    [HideInInspector]
    public float yfMin;
    [HideInInspector]
    public float yfMax;
    #endregion
    /// <summary>
    /// Reference time set in Awake and reset by each scoring path. It arms CanHit after 0.3 s and
    /// drives the destroy timeout.
    /// </summary>
    float mfTime;
    private Transform _transform;

    #region private Gameobjects variables

    #endregion

    #region MonoBehaviour Methods
    /// <summary>
    /// Caches components, starts the timers and pulls the camera and stick from the GameHandler
    /// singleton. _Stick must be assigned before the start distance is measured.
    /// </summary>
    void Awake()
    {
        _transform = transform;
        mRigidBody = _transform.GetComponent<Rigidbody>();
        mfTimeForSpeedPopUp = TimeManagement.instance._TotalTime;
        mfTimeForBallCreated = TimeManagement.instance._TotalTime;

        _MainCamera = GameHandler.Instance.mtrRaycube;
        _StickControls = GameHandler.Instance._GoStickimage1.GetComponent<StickControlsHomeRunDerby>();
        _Stick = GameHandler.Instance._GoStickimage1;
        mfTime = TimeManagement.instance._TotalTime;
        mfUpDownLeftRightTime = TimeManagement.instance._TotalTime;
        // Example: ball at z = 40, stick at z = 4, start distance 36. The ball moves toward -Z, so
        // this shrinks during the pitch.
        mf_DistanceToStickAtStart = _transform.position.z - _Stick.transform.position.z;
        // Random.Range with int arguments excludes the maximum. For RightLeft, -15..15 times 0.1
        // gives a sideways value from -1.5 to 1.5. With a start distance of 36, its switch falls
        // at 36 / 1.32, about 27.3.
        switch (_BallType)
        {
            case BallType.Fast:
                // -4..4 times 0.025 gives a slight drift between -0.1 and 0.1.
                randomValueX = Random.Range(-4, 5) * 0.025f;
                mRigidBody.AddForce(0f, 0f, -_Speed);
                mf_DistanceToStickAtSwitch = mf_DistanceToStickAtStart / 1.36f;
                break;
            case BallType.RightLeft:
                randomValueX = Random.Range(-15, 16) * 0.1f;
                mRigidBody.AddForce(0f, 0f, -_Speed);
                mf_DistanceToStickAtSwitch = mf_DistanceToStickAtStart / 1.32f;

                break;
            case BallType.TopDown:
                // randomValueX becomes -0.05, 0, 0.05 or 0.1; randomValueY falls between 1.0 and
                // 1.4.
                randomValueX = Random.Range(-1, 3) * 0.05f;
                randomValueY = Random.Range(10, 15) * 0.1f;
                mRigidBody.AddForce(0f, 0f, -_Speed);
                mf_DistanceToStickAtSwitch = mf_DistanceToStickAtStart / 1.2f;

                break;
            case BallType.RightLeftTopDown:
                randomValueX = Random.Range(-15, 16) * 0.1f;
                mRigidBody.AddForce(0f, 0f, -_Speed);
                // The switch distance is the start distance here. FixedUpdate uses its own /1.36
                // and /1.2 thresholds for this type instead.
                mf_DistanceToStickAtSwitch = mf_DistanceToStickAtStart;

                break;
        }

        // Unsubscribed in CameraBack, on the Update timeout and in OnDestroy. Removing a handler
        // that is already gone is a no-op for C# events.
        EventManagerHomeRunDerby.instance.GamePause += GamePause;
        EventManagerHomeRunDerby.instance.GameResume += GameResume;
        // Looked up by object name at runtime; if no object is named TabControls, the GetComponent
        // call fails with a null reference.
        _BallGeneration = GameObject.Find("TabControls").GetComponent<BallGenerationHomeRunDerby>();
        // Resets the shared hit flag to None so Update can arm CanHit 0.3 s into this ball's life.
        GameManagerHomeRunDerby.instance._HitBall = GameManagerHomeRunDerby.HitBall.None;
        // The camera position is captured once, with Y dropped; every distance score is measured
        // from this point.
        mvMainCameraPositionXZ = new Vector3(_MainCamera.position.x, 0f, _MainCamera.position.z);
        AnimationHandlerHomeRunDerby.instance._SadAnimation=AnimationHandlerHomeRunDerby.SadAnimation.WithOutHitAnimation;
        mvBallEffectBeforeHitAngle = Vector3.forward;
    }
    /// <summary>
    /// The static instance is set here, after every Awake has run, so a newer ball replaces it only
    /// when its own Start runs.
    /// </summary>
    void Start()
    {
        instance = this;
        _Sticktransform = _Stick.transform;
        mvhitpointmargin = new Vector3(0, .02f, -1);
        GameManagerHomeRunDerby.instance._isPausetime = true;
    }
    void Update()
    {
        // Other code raises _HitBall; it is latched into mfTimeForHit and cleared, so each raise
        // stamps the time once.
        if (_HitBall)
        {
            mfTimeForHit = TimeManagement.instance._TotalTime;
            _HitBall = false;
        }

        if(!_BallHitted)
        {
            // Spins 100 degrees per frame about Z until the ball is hit; the rate depends on frame
            // rate.
            _transform.Rotate(0f, 0f, 100f);
        }

        mvBallPositionTemp.Set(_transform.position.x, 0f, _transform.position.z);
        mvBallPositionXZ = mvBallPositionTemp;


        

        // The bat becomes able to hit only after 0.3 s on the shared clock, and only if no other
        // state was set in the meantime.
        if (TimeManagement.instance._TotalTime - mfTime > .3f && GameManagerHomeRunDerby.instance._HitBall == GameManagerHomeRunDerby.HitBall.None)
        {
            GameManagerHomeRunDerby.instance._HitBall = GameManagerHomeRunDerby.HitBall.CanHit;
        }
       

        // The shadow and the bat probes run only until the ball is hit.
        if (_BallState != BallState.Hit)
        {
            // This ray uses no layer mask, so the shadow lands on the first collider below the
            // ball, facing down.
            if (Physics.Raycast(_transform.position, Vector3.down, out hitSurface))
            {
                _Shadow.position = hitSurface.point + mvhitpointmargin;
                _Shadow.forward = -Vector3.up;
            }
            // Casts 5 units toward -Z on the stick mask. Only a collider named StickImage1 counts
            // as contact; a miss or any other name clears it, so the flag reflects this frame
            // alone.
            if (Physics.Raycast(_transform.position, Vector3.back, out hit1, 5, _Sticklayer) )
            {
                if (hit1.collider.name == "StickImage1")
                {
                    _StickControls._CollisionStay = StickControlsHomeRunDerby.CollisionStay.Contacts;
                }
                else
                {
                    _StickControls._CollisionStay = StickControlsHomeRunDerby.CollisionStay.NotContacts;
                }
            }
            else
            {
                _StickControls._CollisionStay = StickControlsHomeRunDerby.CollisionStay.NotContacts;
               
            }
            // Same probe for the bat base, on its own mask, matched by the name StickImageBase.
            if (Physics.Raycast(_transform.position, Vector3.back, out hit2, 5, _StickLayerBase))
            {
                if (hit2.collider.name == "StickImageBase")
                {
                    _StickControls._CollisionWithBase = StickControlsHomeRunDerby.CollisionWithBase.Contacts;
                }
                else
                {
                    _StickControls._CollisionWithBase = StickControlsHomeRunDerby.CollisionWithBase.NotContacts;
                }
            }
            else
            {
                _StickControls._CollisionWithBase = StickControlsHomeRunDerby.CollisionWithBase.NotContacts;
            }
        }
        // After a hit, _Camera must already be set, through ComeScoreInCameraView or the
        // inspector, because its rotation is read every frame.
        if (_BallState==BallState.Hit)
        {
            _ParticlePlane.eulerAngles = _Camera.eulerAngles;
        }
        else
        {
            _GuiTextObject.gameObject.SetActive(false);
            _ParticlePlane.eulerAngles = mvBallEffectBeforeHitAngle;
        }
        // With the default of 5, mbCallAnotherBall is raised 5 s after mfTime and the ball removes
        // itself at 25 s if it is still unhit. A scoring path resets mfTime and the state, so this
        // timeout applies to the ball after scoring as well.
        if (TimeManagement.instance._TotalTime - mfTime > _DestrotTime && _BallState == BallState.None)
        {
            mbCallAnotherBall = true;
            if (TimeManagement.instance._TotalTime - mfTime > _DestrotTime + 20f)
            {
                // Handlers are detached before destruction so the event manager holds no callbacks
                // into a destroyed ball.
                EventManagerHomeRunDerby.instance.GamePause -= GamePause;
                EventManagerHomeRunDerby.instance.GameResume -= GameResume;
                Destroy(this);
                Destroy(this.gameObject);
            }
        }

    }
    /// <summary>
    /// Golden and silver balls hide their particle plane on any collision, even before a hit.
    /// </summary>
    void OnCollisionEnter(Collision other)
    {
        if (_BallSpecialType == BallSpecialType.GOLDEN || _BallSpecialType == BallSpecialType.SILVER)
        {
            _ParticlePlane.gameObject.SetActive(false);
        }
        // Every handler below sets the state back to None, so only the first qualifying impact of
        // a hit ball scores.
        if (_BallState == BallState.Hit)
        {
            // The game-over state is set on any collision of a hit ball, before the collider is
            // even checked.
            GameManagerHomeRunDerby.instance._GameOverTime = GameManagerHomeRunDerby.GameOverTime.GameOverState;
            // The order matters: a stadium impact farther than 700 world units from the camera is
            // an out-of-park home run. Only nearer stadium impacts fall to the next branch.
            if (other.collider.tag == "StadiumHomeRun" && _BallState == BallState.Hit && Vector3.Distance(this._transform.position, _MainCamera.position) > 700)
            {
                CollisionOutHomeRun();
            }
            else if (other.collider.tag == "StadiumHomeRun" && _BallState == BallState.Hit)
            {
                CollisionOnHomeRun();
            }
            else if (other.collider.tag == "ground" && _BallState == BallState.Hit)
            {
                CollisionOnSurface(other);
            }
            else if (other.collider.tag == "OutOfHomeRun" && _BallState == BallState.Hit)
            {
                CollisionOutHomeRun();
            }
            else if (other.collider.name == "Light" && _BallState == BallState.Hit)
            {
                // The light is scored through LightHit, a particle burst spawns at each child of
                // the light, and the parent's renderer is hidden. The shutoff time is recorded for
                // the device-check singleton.
                AchievementHandler.instance.CheckForAchivements("LightHit");
                LightHit();
                foreach (Transform trans in other.transform)
                {
                    Instantiate(_LightHitParticles, trans.position, Quaternion.identity);
                }
                // Requires the light collider to have a parent that carries a Renderer.
                other.transform.parent.GetComponent<Renderer>().enabled = false;
                CheckHigherAndLowerDeviceHomeRunDerby.instance._TimeAtLightOff = TimeManagement.instance._TotalTime;
                CheckHigherAndLowerDeviceHomeRunDerby.instance._OneLightOff = true;
            }
            else if (other.collider.name == "2X" && _BallState == BallState.Hit)
            {
                // The multiplier is turned on before CollisionOnHomeRun updates the score, and the
                // false call comes after it.
                other.gameObject.GetComponent<BreckingEffectHomeRunDerby>().enabled = true;
                GameManagerHomeRunDerby.instance.Multiplyer(2,true);
                CollisionOnHomeRun();
                Instantiate(_Particles, other.transform.position, Quaternion.identity);
                GameManagerHomeRunDerby.instance.Multiplyer(2, false);
                Instantiate(_MultiplyerParcial[0]);
                SoundManagerHomeRunDerby.instance.MultiplerSoundEffect();
               
            }
            else if (other.collider.name == "3X" && _BallState == BallState.Hit)
            {
                // Same pattern as 2X, using multiplier particle index 1.
                other.gameObject.GetComponent<BreckingEffectHomeRunDerby>().enabled = true;
                GameManagerHomeRunDerby.instance.Multiplyer(3,true);
                CollisionOnHomeRun();
                Instantiate(_Particles, other.transform.position, Quaternion.identity);
                GameManagerHomeRunDerby.instance.Multiplyer(2, false);
                Instantiate(_MultiplyerParcial[1]);
                SoundManagerHomeRunDerby.instance.MultiplerSoundEffect();
            }
            else if (other.collider.name == "5X" && _BallState == BallState.Hit)
            {
                // Same pattern, but the 5X target scores through the out-of-park path, with the
                // 1000 bonus.
                other.gameObject.GetComponent<BreckingEffectHomeRunDerby>().enabled = true;
                GameManagerHomeRunDerby.instance.Multiplyer(5,true);
                CollisionOutHomeRun();
                Instantiate(_Particles, other.transform.position, Quaternion.identity);
                GameManagerHomeRunDerby.instance.Multiplyer(2, false);
                Instantiate(_MultiplyerParcial[2]);
                SoundManagerHomeRunDerby.instance.MultiplerSoundEffect();
               
            }
            
        }

    }
    /// <summary>
    /// Runs each physics step. Steering forces continue while mbNotHitted stays false, whatever the
    /// ball state.
    /// </summary>
    void FixedUpdate()
    {
        mfDistanceMainCameraToBall = (_MainCamera.position - _transform.position).z;
        // The speed popup is checked per physics step rather than per frame.
        SpeedPopUp();
        mf_DistanceToStick = _transform.position.z - _Sticktransform.position.z;
        if (!mbNotHitted)
        {
            // Fast applies the same force on both sides of the switch: a steady sideways drift of
            // randomValueX, lift of 0.65 and an extra push of 1 toward -Z.
            if (_BallType == BallType.Fast)
            {
                    if (mf_DistanceToStick >= mf_DistanceToStickAtSwitch)
                    {
                        mRigidBody.AddForce(randomValueX, 0.65f, -1f);
                    }
                    else
                    {
                        mRigidBody.AddForce(randomValueX, 0.65f, -1f);
                    }

            }
            else if (_BallType == BallType.RightLeft)
            {
                // The sideways force flips sign at the switch distance. With randomValueX = 1.2,
                // the ball is pushed +1.2 until it comes closer than the switch and -1.2 after, so
                // it curves one way and then back.
                if (mf_DistanceToStick >= mf_DistanceToStickAtSwitch)
                {
                    mRigidBody.AddForce(randomValueX, 0.8f, 0f);
                }
                else
                {
                    mRigidBody.AddForce(-randomValueX, 0.8f, 0f);
                }
            }
            else if (_BallType == BallType.TopDown)
            {
                // A large upward force before the switch and a much smaller one after, so the ball
                // holds its height and then drops late.
                if (mf_DistanceToStick >= mf_DistanceToStickAtSwitch)
                {
                    mRigidBody.AddForce(randomValueX, 1.9100001f , -0.2f);

                }
                else
                {
                    mRigidBody.AddForce(randomValueX, 0.110000014f, -0.2f);
                }


            }
            else if (_BallType == BallType.RightLeftTopDown)
            {
                // Combines a curve and a sink with separate thresholds. With a start distance of
                // 36, the vertical force drops at 30 (36 / 1.2) and the sideways force flips near
                // 26.5 (36 / 1.36), so the sink begins before the curve reverses.
                if (mf_DistanceToStick >= mf_DistanceToStickAtStart / 1.36f)
                {
                    mRigidBody.AddForce(randomValueX, 0.8f, 0f);

                }
                else
                {
                    mRigidBody.AddForce(-randomValueX, 0.8f, 0f);
                }
                if (mf_DistanceToStick >= mf_DistanceToStickAtStart / 1.2f)
                {
                    mRigidBody.AddForce(0f, 1.9100001f, -0.2f);

                }
                else
                {
                    mRigidBody.AddForce(0f, 0.110000014f, -0.2f);
                }
            }
        }
    }
    #endregion
    #region public methods
    /// <summary>
    /// Call with true to record the start, then with false. The popup shows the straight world
    /// distance between the two points, truncated to an int, at the viewport centre.
    /// </summary>
    public void BallStartAndEndPosition(bool pStartPosition)
    {
        if (pStartPosition == false)
        {
            mvBallEndPosition = _transform.position;
            mfTotalScoreInThatShot = Vector3.Distance(mvBallEndPosition, mvBallStartPosition);
            GameObject scorePopUpObject = Instantiate(_ScorePopUp, new Vector3(.5f, .5f, 0), Quaternion.identity) as GameObject;
            scorePopUpObject.name = "Score PopUp";
            scorePopUpObject.GetComponent<GUIText>().text = ((int)mfTotalScoreInThatShot).ToString();
        }
        else if (pStartPosition)
        {
            mvBallStartPosition = _transform.position;
        }
    }
    /// <summary>
    /// Waits in scaled time; every scoring path sets Time.timeScale to 1 before starting it. If the
    /// shot counts as Hit, the next pitch is readied and the extra camera is turned off. In every
    /// case the batter goes idle, the handlers are detached and the ball is destroyed.
    /// </summary>
    IEnumerator CameraBack(float pTimeForcameraBack)
    {
        yield return new WaitForSeconds(pTimeForcameraBack);
        if (GameManagerHomeRunDerby.instance._ShotHit == GameManagerHomeRunDerby.ShotHit.Hit)
        {
            BallGenerationHomeRunDerby.instance._BallGenerationControls = BallGenerationHomeRunDerby.BallGenerationControls.BallThrow;
            GameManagerHomeRunDerby.instance.SecondryCameraEnableDisable(GameManagerHomeRunDerby.GameCameraMovement.ExtraCameraDisable, this._transform);
            BallGenerationHomeRunDerby.instance._Pitch = BallGenerationHomeRunDerby.Pitch.ReadyForPitch;
            // The rigidbody is kinematic while the game is paused, so health rises only if the
            // wait ends while the game is running.
            if (!mRigidBody.isKinematic)
            {
                LevelManagementHomeRunDerby.instance.HealthBarIncreseDecrese(.05f, true);
            }
        }

        AnimationHandlerHomeRunDerby.instance.BatterIdleAnimation();
        EventManagerHomeRunDerby.instance.GamePause -= GamePause;
        EventManagerHomeRunDerby.instance.GameResume -= GameResume;
        Destroy(this);
        Destroy(this.gameObject);
    }
    //GamePause
    void GamePause()
    {
        if (gameObject != null)
        {
            _VelocitySave = mRigidBody.velocity;
            GetComponent<Rigidbody>().isKinematic = true;
        }
    }
    //GameResume
    void GameResume()
    {
        mRigidBody.isKinematic = false;
        mRigidBody.velocity = _VelocitySave;
    }
    //Score in camera Follow
    public void ComeScoreInCameraView(Transform ptCamera)
    {
        _Camera = ptCamera;
    }
    #endregion
    #region class functions
    void CollisionOnSurface(Collision pOther)
    {
        AnimationHandlerHomeRunDerby.instance._SadAnimation = AnimationHandlerHomeRunDerby.SadAnimation.WithOutHitAnimation;
        // Example: a landing 100 units from the camera horizontally scores 400, an out. A landing
        // 130 units away scores 520 and goes to CollisionOutHomeRun.
        Score = ((int)(Vector3.Distance(mvBallPositionXZ, mvMainCameraPositionXZ) * 4));
        // 500 or more points from a ground landing counts as an out-of-park home run, which keeps
        // the streak and counts the distance itself. Below 500, the landing breaks the streak and
        // is an out; the popup and the score come only if more than 0.5 s has passed since
        // contact, and the ball returns in every case.
        if (Score < 500)
        {
            GameStatesmanager.instance.LongestStrek(false);
            GameStatesmanager.instance._BallTravelled += Score;
            ScoringHomeRunDerby.instance.OutUpdate(1);
            Time.timeScale = 1;
            if (TimeManagement.instance._TotalTime - mfTimeForHit > 0.5f)
            {
                GameObject _hitpopup;
                _hitpopup = Instantiate(_HitPopUp);
                SoundManagerHomeRunDerby.instance.ScorepopupSound();
                // Only children named ScoreCount and Mul get text; the first shows the points, the
                // second the current multiplier, for example 2X.
                foreach (Transform t in _hitpopup.transform)
                {
                    if (t.name == "ScoreCount")
                    {
                        t.GetComponent<GUIText>().text = "+"+Score.ToString();
                    }
                    if (t.name == "Mul")
                    {
                        t.GetComponent<GUIText>().text = GameManagerHomeRunDerby.instance._MulValue.ToString()+"X";
                    }
                }
                ScoringHomeRunDerby.instance.ScoreUpdate(Score, true);
            }
            // Clearing the state stops later impacts from scoring again, and resetting mfTime
            // restarts the Update timeout from this landing.
            _BallState = BallState.None;
            _StickControls._CollisionStay = StickControlsHomeRunDerby.CollisionStay.NotContacts;

            mfTime = TimeManagement.instance._TotalTime;
            ScoringHomeRunDerby.instance.ResetHomeRun();
            StartCoroutine(CameraBack(2f));
            GameManagerHomeRunDerby.instance._CameraLookAt = GameManagerHomeRunDerby.CameraLookAt.NotLookAt;
            AnimationHandlerHomeRunDerby.instance.PlayerEnable(true);


            GameManagerHomeRunDerby.instance.BatterCelebrationAndEmotion(false);
        }
        else
        {
            CollisionOutHomeRun();
        }


    }
    /// <summary>
    /// Handles a home run inside the park. In TieBreak only the tie count rises; other modes raise
    /// the home-run counters, with golden or silver balls also counting separately.
    /// </summary>
    void CollisionOnHomeRun()
    {
        AnimationHandlerHomeRunDerby.instance._SadAnimation = AnimationHandlerHomeRunDerby.SadAnimation.WithOutHitAnimation;
        GameManagerHomeRunDerby.instance.BatterCelebrationAndEmotion(true);
        GameStatesmanager.instance.LongestStrek(true);
        if (GameManagerHomeRunDerby.instance._GameMode == GameManagerHomeRunDerby.GameMode.TieBreak)
        {
            GameStatesmanager.instance._TotalTieCount++;
        }
        else
        {
            if (_BallSpecialType == BallSpecialType.GOLDEN)
            {
                GameStatesmanager.instance._SpecialHomeRunCount++;
            }
            else if (_BallSpecialType == BallSpecialType.SILVER)
            {
                GameStatesmanager.instance._SilverHomeRunCount++;
            }
            GameStatesmanager.instance._HomeRunCount++;
            AchievementHandler.instance.CheckForAchivements("Homerun");

            GameStatesmanager.instance._TotalHomeRunCountForDerbyMode++;
        }
        Time.timeScale = 1;

        // Random.Range(0, 2) returns 0 or 1, so _GoodReaction needs at least two clips; a stored
        // SFX value of 0 lets the clip play.
        RandomGoodReactionSound = Random.Range(0, 2);
        if (PlayerPrefs.GetInt("SFX") == 0)
            AudioSource.PlayClipAtPoint(_GoodReaction[RandomGoodReactionSound], Vector3.zero, 2f);
        GameManagerHomeRunDerby.instance._CameraLookAt = GameManagerHomeRunDerby.CameraLookAt.NotLookAt;
        Score = ((int)(Vector3.Distance(mvBallPositionXZ, mvMainCameraPositionXZ) * 4));
        // Integer division: a score of 450 adds 4 to the extra home-run time, and anything under
        // 100 adds nothing.
        GameManagerHomeRunDerby.instance._ExtraHomeRunTime = GameManagerHomeRunDerby.instance._ExtraHomeRunTime + Score / 100;
        GameStatesmanager.instance._BallTravelled += Score;
        // Uses >=, so an equal distance also rewrites the record.
        if (Score >= GameStatesmanager.instance._HighestDistanceHomeRun)
        {
            GameStatesmanager.instance._HighestDistanceHomeRun = Score;
        }
        // At or below _MonsterHitDistance (default 500) the normal popup and a bonus of 250 apply;
        // above it, the monster popup and a bonus of 500. Arcade spawns the whole array of popups,
        // Classic and Derby spawn one, and TieBreak spawns none.
        if (Score <= _MonsterHitDistance)
        {
            switch (GameManagerHomeRunDerby.instance._GameMode)
            {
                case GameManagerHomeRunDerby.GameMode.Arcade:
                    for (int i = 0; i < _HomeRunPopUpOneByOne.Length; i++)
                    {
                        GameObject _hitpopup;
                        _hitpopup = Instantiate(_HomeRunPopUpOneByOne[i]);
                        foreach (Transform t in _hitpopup.transform)
                        {
                            if (t.name == "ScoreCount")
                            {
                                t.GetComponent<GUIText>().text = "+" + Score.ToString();
                            }
                            if (t.name == "Mul")
                            {
                                t.GetComponent<GUIText>().text = GameManagerHomeRunDerby.instance._MulValue.ToString() + "X";
                            }
                        }
                    }
                    break;
                case GameManagerHomeRunDerby.GameMode.Classic:
                    Instantiate(_HomeRunPopUpDerby);
                    break;
                case GameManagerHomeRunDerby.GameMode.Derby:
                    Instantiate(_HomeRunPopUpDerby);
                    break;
            }
            ScoringHomeRunDerby.instance.ScoreUpdate(Score, true);
            ScoringHomeRunDerby.instance.ScoreUpdate(250, false);
        }
        else
        {
            switch (GameManagerHomeRunDerby.instance._GameMode)
            {
                case GameManagerHomeRunDerby.GameMode.Arcade:
                    for (int i = 0; i < _MonsterHitPopUpOneByOne.Length; i++)
                    {
                        GameObject _hitpopup;
                        _hitpopup = Instantiate(_MonsterHitPopUpOneByOne[i]);
                        foreach (Transform t in _hitpopup.transform)
                        {
                            if (t.name == "ScoreCount")
                            {
                                t.GetComponent<GUIText>().text = "+" + Score.ToString();
                            }
                            if (t.name == "Mul")
                            {
                                t.GetComponent<GUIText>().text = GameManagerHomeRunDerby.instance._MulValue.ToString() + "X";
                            }
                        }
                    }
                    break;
                case GameManagerHomeRunDerby.GameMode.Classic:
                    Instantiate(_MonsterHitPopUpDerby);
                    break;
                case GameManagerHomeRunDerby.GameMode.Derby:
                    Instantiate(_MonsterHitPopUpDerby);
                    break;
            }
            ScoringHomeRunDerby.instance.ScoreUpdate(Score, true);
            ScoringHomeRunDerby.instance.ScoreUpdate(500, false);
        }
        _BallState = BallState.None;
        _StickControls._CollisionStay = StickControlsHomeRunDerby.CollisionStay.NotContacts;
        mfTime = TimeManagement.instance._TotalTime;
        ScoringHomeRunDerby.instance.UpdateHrBonus();
        // Only hidden here; the ball object lasts until CameraBack destroys it 2 or 3 seconds
        // later.
        this._transform.gameObject.GetComponent<TrailRenderer>().enabled = false;
        this._transform.gameObject.GetComponent<Renderer>().enabled = false;
        AnimationHandlerHomeRunDerby.instance.PlayerEnable(true);
        // The Derby and TieBreak modes return the camera after 2 s and other listed modes after
        // 3 s, which readies the next pitch.
        switch (GameManagerHomeRunDerby.instance._GameMode)
        {
            case GameManagerHomeRunDerby.GameMode.Arcade:
                StartCoroutine(CameraBack(3f));
                break;
            case GameManagerHomeRunDerby.GameMode.Classic:
                StartCoroutine(CameraBack(3f));
                break;
            case GameManagerHomeRunDerby.GameMode.TieBreak:
            case GameManagerHomeRunDerby.GameMode.Derby:
                StartCoroutine(CameraBack(2f));
                break;
        }
    }
    /// <summary>
    /// Follows the same steps as CollisionOnHomeRun, with no monster split: the out-of-park popups
    /// and a fixed bonus of 1000. The achievement check runs after the camera coroutine starts.
    /// </summary>
    void CollisionOutHomeRun()
    {
        AnimationHandlerHomeRunDerby.instance._SadAnimation = AnimationHandlerHomeRunDerby.SadAnimation.WithOutHitAnimation;
        GameManagerHomeRunDerby.instance.BatterCelebrationAndEmotion(true);
        GameStatesmanager.instance.LongestStrek(true);
        if (GameManagerHomeRunDerby.instance._GameMode == GameManagerHomeRunDerby.GameMode.TieBreak)
        {
            GameStatesmanager.instance._TotalTieCount++;
        }
        else
        {
            if (_BallSpecialType == BallSpecialType.GOLDEN)
            {
                GameStatesmanager.instance._SpecialHomeRunCount++;
            }
            else if (_BallSpecialType == BallSpecialType.SILVER)
            {
                GameStatesmanager.instance._SilverHomeRunCount++;
            }
            GameStatesmanager.instance._HomeRunCount++;
            GameStatesmanager.instance._TotalHomeRunCountForDerbyMode++;
        }
        Time.timeScale = 1;
        RandomGoodReactionSound = Random.Range(0, 2);
        if (PlayerPrefs.GetInt("SFX") == 0)
            AudioSource.PlayClipAtPoint(_GoodReaction[RandomGoodReactionSound], Vector3.zero, 2f);
        GameManagerHomeRunDerby.instance._CameraLookAt = GameManagerHomeRunDerby.CameraLookAt.NotLookAt;
        // Kept in a local variable, so the Score field keeps its earlier value.
        int distanceScore = ((int)(Vector3.Distance(mvBallPositionXZ, mvMainCameraPositionXZ) * 4));
        GameManagerHomeRunDerby.instance._ExtraHomeRunTime = GameManagerHomeRunDerby.instance._ExtraHomeRunTime + distanceScore / 100;
        GameStatesmanager.instance._BallTravelled += distanceScore;
        if (distanceScore >= GameStatesmanager.instance._HighestDistanceHomeRun)
        {
            GameStatesmanager.instance._HighestDistanceHomeRun = distanceScore;
        }
        switch (GameManagerHomeRunDerby.instance._GameMode)
        {
            case GameManagerHomeRunDerby.GameMode.Arcade:
                for (int i = 0; i < _HomeRunOutPopUpOneByOne.Length; i++)
                {
                    GameObject _hitpopup;
                    _hitpopup = Instantiate(_HomeRunOutPopUpOneByOne[i]);
                    foreach (Transform t in _hitpopup.transform)
                    {
                        if (t.name == "ScoreCount")
                        {
                            t.GetComponent<GUIText>().text = "+" + distanceScore.ToString();
                        }
                        if (t.name == "Mul")
                        {
                            t.GetComponent<GUIText>().text = GameManagerHomeRunDerby.instance._MulValue.ToString() + "X";
                        }
                    }
                }
                break;
            case GameManagerHomeRunDerby.GameMode.Classic:
                Instantiate(_HomeRunOutPopUpDerby);
                break;
            case GameManagerHomeRunDerby.GameMode.Derby:
                Instantiate(_HomeRunOutPopUpDerby);
                break;
        }

        _BallState = BallState.None;
        _StickControls._CollisionStay = StickControlsHomeRunDerby.CollisionStay.NotContacts;
        ScoringHomeRunDerby.instance.ScoreUpdate(distanceScore, true);
        ScoringHomeRunDerby.instance.ScoreUpdate(1000, false);
        mfTime = TimeManagement.instance._TotalTime;
        ScoringHomeRunDerby.instance.UpdateHrBonus();
        this._transform.gameObject.GetComponent<TrailRenderer>().enabled = false;
        this._transform.gameObject.GetComponent<Renderer>().enabled = false;
        AnimationHandlerHomeRunDerby.instance.PlayerEnable(true);
        switch (GameManagerHomeRunDerby.instance._GameMode)
        {
            case GameManagerHomeRunDerby.GameMode.Arcade:
                StartCoroutine(CameraBack(3f));
                break;
            case GameManagerHomeRunDerby.GameMode.Classic:
                StartCoroutine(CameraBack(3f));
                break;
            case GameManagerHomeRunDerby.GameMode.TieBreak:
            case GameManagerHomeRunDerby.GameMode.Derby:
                StartCoroutine(CameraBack(2f));
                break;
        }
        AchievementHandler.instance.CheckForAchivements("Homerun");

    }

    /// <summary>
    /// A light strike scores like an out-of-park home run, plus a glass sound, the light popups and
    /// a fixed bonus of 2000.
    /// </summary>
    void LightHit()
    {
        AnimationHandlerHomeRunDerby.instance._SadAnimation = AnimationHandlerHomeRunDerby.SadAnimation.WithOutHitAnimation;
        GameManagerHomeRunDerby.instance.BatterCelebrationAndEmotion(true);
        GameStatesmanager.instance.LongestStrek(true);
        if (GameManagerHomeRunDerby.instance._GameMode == GameManagerHomeRunDerby.GameMode.TieBreak)
        {
            GameStatesmanager.instance._TotalTieCount++;
        }
        else
        {
            if (_BallSpecialType == BallSpecialType.GOLDEN)
            {
                GameStatesmanager.instance._SpecialHomeRunCount++;
            }
            else if (_BallSpecialType == BallSpecialType.SILVER)
            {
                GameStatesmanager.instance._SilverHomeRunCount++;
            }
            GameStatesmanager.instance._HomeRunCount++;
            GameStatesmanager.instance._TotalHomeRunCountForDerbyMode++;
        }
        SoundManagerHomeRunDerby.instance.GlassSound();
        Time.timeScale = 1;
        RandomGoodReactionSound = Random.Range(0, 2);
        if (PlayerPrefs.GetInt("SFX") == 0)
            AudioSource.PlayClipAtPoint(_GoodReaction[RandomGoodReactionSound], Vector3.zero, 2f);
        GameManagerHomeRunDerby.instance._CameraLookAt = GameManagerHomeRunDerby.CameraLookAt.NotLookAt;
        int distanceScore = ((int)(Vector3.Distance(mvBallPositionXZ, mvMainCameraPositionXZ) * 4));
        GameManagerHomeRunDerby.instance._ExtraHomeRunTime = GameManagerHomeRunDerby.instance._ExtraHomeRunTime + distanceScore / 100;
        GameStatesmanager.instance._BallTravelled += distanceScore;
        if (distanceScore >= GameStatesmanager.instance._HighestDistanceHomeRun)
        {
            GameStatesmanager.instance._HighestDistanceHomeRun = distanceScore;
        }
        switch (GameManagerHomeRunDerby.instance._GameMode)
        {
            case GameManagerHomeRunDerby.GameMode.Arcade:
                for (int i = 0; i < _LightHitPopUpOneByOne.Length; i++)
                {
                    GameObject _hitpopup;
                    _hitpopup = Instantiate(_LightHitPopUpOneByOne[i]);
                    foreach (Transform t in _hitpopup.transform)
                    {
                        if (t.name == "ScoreCount")
                        {
                            t.GetComponent<GUIText>().text = "+" + distanceScore.ToString();
                        }
                        if (t.name == "Mul")
                        {
                            t.GetComponent<GUIText>().text = GameManagerHomeRunDerby.instance._MulValue.ToString() + "X";
                        }
                    }
                }
                break;
            case GameManagerHomeRunDerby.GameMode.Classic:
                Instantiate(_LightHitPopUpDerby);
                break;
            case GameManagerHomeRunDerby.GameMode.Derby:
                Instantiate(_LightHitPopUpDerby);
                break;
        }

        _BallState = BallState.None;
        _StickControls._CollisionStay = StickControlsHomeRunDerby.CollisionStay.NotContacts;
        ScoringHomeRunDerby.instance.ScoreUpdate(distanceScore, true);
        ScoringHomeRunDerby.instance.ScoreUpdate(2000, false);
        mfTime = TimeManagement.instance._TotalTime;
        ScoringHomeRunDerby.instance.UpdateHrBonus();
        this._transform.gameObject.GetComponent<TrailRenderer>().enabled = false;
        this._transform.gameObject.GetComponent<Renderer>().enabled = false;
        AnimationHandlerHomeRunDerby.instance.PlayerEnable(true);
        switch (GameManagerHomeRunDerby.instance._GameMode)
        {
            case GameManagerHomeRunDerby.GameMode.Arcade:
                StartCoroutine(CameraBack(3f));
                break;
            case GameManagerHomeRunDerby.GameMode.Classic:
                StartCoroutine(CameraBack(3f));
                break;
            case GameManagerHomeRunDerby.GameMode.TieBreak:
            case GameManagerHomeRunDerby.GameMode.Derby:
                StartCoroutine(CameraBack(2f));
                break;
        }
        AchievementHandler.instance.CheckForAchivements("Homerun");
    }
    /// <summary>
    /// The popup appears once the ball has lived longer than the interval. Example: created at t =
    /// 10 with the default 5, it appears just after 15, and the next one could not come before 40.
    /// Balls are normally removed well before then.
    /// </summary>
    void SpeedPopUp()
    {

        if ((TimeManagement.instance._TotalTime - mfTimeForSpeedPopUp) > _TimeIntervalToSpeedPopUp)
        {
            // The int overload excludes 95, so the shown speed ranges from 80 to 94.
            int MPH = Random.Range(80, 95);
            SpeedPopUpObject = Instantiate(_SpeedPopUp);
            mfTimeForSpeedPopUp = TimeManagement.instance._TotalTime + 20f;
            // Types without a case still get the popup object, but its text is never set.
            switch (_BallType)
            {
                case BallType.Fast:
                    SpeedPopUpObject.GetComponent<PopUpManagerHomeRunDerby>().GUITextAccordingToState("Fast Ball " + MPH.ToString() + " MPH");
                    break;
                case BallType.RightLeft:
                    SpeedPopUpObject.GetComponent<PopUpManagerHomeRunDerby>().GUITextAccordingToState("Curve Ball " + MPH.ToString() + " MPH");
                    break;
                case BallType.RightLeftTopDown:
                    SpeedPopUpObject.GetComponent<PopUpManagerHomeRunDerby>().GUITextAccordingToState("Fast Curve Ball " + MPH.ToString() + " MPH");
                    break;
                case BallType.TopDown:
                    SpeedPopUpObject.GetComponent<PopUpManagerHomeRunDerby>().GUITextAccordingToState("Sinker Ball " + MPH.ToString() + " MPH");
                    break;
            }
        }
    }
    #endregion
    /// <summary>
    /// Detaches the handlers again to cover destruction by any other path. This assumes the event
    /// manager instance still exists at that moment.
    /// </summary>
    void OnDestroy()
    {
        EventManagerHomeRunDerby.instance.GamePause -= GamePause;
        EventManagerHomeRunDerby.instance.GameResume -= GameResume;
    }
}
