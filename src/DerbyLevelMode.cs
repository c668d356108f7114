/*
 * Keeps the leaderboard of a four-round derby: rival scores are rolled from a range that depends
 * on difficulty and progress, the human's home-run count goes into their slot, and each round's
 * pools are sorted highest first and animated. Start calls Init to choose the range and seed
 * scores. DerbyDataInit then binds a round's board to the scene objects of a HandleAIAndPlayer,
 * records each slot's row height and calls AgainValuSet to bring in fresh results. While a window
 * after mf_Time is open, Update re-sorts and slides the rows. DataInSecondLoad carries pool
 * leaders into the next round's board, and the ModeInit methods repaint finished rounds.
 */
using UnityEngine;
using System.Collections;
using System;
public class DerbyLevelMode : MonoBehaviour {

    /// <summary>
    /// Assigned in Start after Init has run; DerbyDataInit and DataInSecondLoad read the board
    /// state through it.
    /// </summary>
    public static DerbyLevelMode instance;
    public enum LodingFirstTime
    {
        NO,
        YES
    }
    /// <summary>
    /// Update sorts and moves the board only in Running; in GameOver nothing is animated.
    /// </summary>
    public enum DerbyModeState
    {
        Running,
        GameOver
    }
    /// <summary>
    /// Chooses which board every method works on: _player for First, then _playerSecondRound,
    /// _playerThirdRound and _playerFourthRound.
    /// </summary>
    public enum Round
    {
        First,
        Second,
        Third,
        Fourth
    }
    /// <summary>
    /// Per-round steps of the board. This class sets FirstPlay, tests ThirdBeforePlay in
    /// DataInSecondLoad, and uses FirstAfterPlay in DerbyDataInit as the trigger for AgainValuSet
    /// in rounds one to three.
    /// </summary>
    public enum DerbyModeQualiferStates
    {
        None,
        FirstBeforePlay,
        FirstPlay,
        FirstAfterPlay,
        FirstTie,
        SecondBeforePlay,
        SecondPlay,
        SecondAfterPlay,
        SecondTie,
        ThirdBeforePlay,
        ThirdPlay,
        ThirdAfterPlay,
        ThirdTie,
        FourthBeforePlay,
        FourthPlay,
        FourthAfterPlay,
        FourthTie
    }
    /// <summary>
    /// Round-one board. Slots 0 to 4 are the first pool and 5 to 9 the second. Slot 10 is swap
    /// scratch for the sort, so its contents get overwritten, and the binding loops in
    /// DerbyDataInit stop before the last element. The human starts in slot 2.
    /// </summary>
    public Player[] _player;
    /// <summary>
    /// Round-two board. Pool 0 to 2 takes the top three of round-one pool one, pool 3 to 5 the top
    /// three of pool two, and slot 6 is swap scratch.
    /// </summary>
    public PlayerForSecondRound[] _playerSecondRound;
    /// <summary>
    /// Round-three board. Pools 0 to 1 and 2 to 3 are filled from the top two of each round-two
    /// pool; slot 4 is swap scratch.
    /// </summary>
    public PlayerForSecondRound[] _playerThirdRound;
    /// <summary>
    /// Final board. Slots 0 and 1 get the labels of round-three slots 0 and 2, the leader of each
    /// pool.
    /// </summary>
    public PlayerForSecondRound[] _playerFourthRound;
    /// <summary>
    /// Only SaveFirstData writes here, and only slot 1's marker reference.
    /// </summary>
    public Player[] _playerFirstSaveData;
    public DerbyModeQualiferStates _DerbyModeQualiferStates; 

   /// <summary>
   /// Start of the animation window: Update sorts and slides rows only while Time.time - mf_Time is
   /// below _TimeInterval. It is reset in Start and when DerbyDataInit enters round two or three.
   /// </summary>
   public float mf_Time;
  private bool Test;
    bool mbProcessing;
    /// <summary>
    /// Holds the upper entry's row while two neighbours trade row heights in the sort.
    /// </summary>
    Vector3 mvSwapPosition;

    //Pool count
    public int _FirstPoolCount = 4;
    /// <summary>
    /// Each bound is the last index of its pool, not its size. The sort compares k with k+1 for k
    /// below the bound, and Init fills up to and including it. With 4 and 9, round one sorts 0 to 4
    /// and 5 to 9, and slots 4 and 5 are never compared.
    /// </summary>
    public int _SecondpoolCount = 9;
    /// <summary>
    /// Starts at 0, so round two's first pool is neither sorted nor fully seeded until AgainValuSet
    /// sets the round-two bounds to 2 and 5.
    /// </summary>
    public int _FirstPoolCountForSecondlevel;
    public int _SecondpoolCountForSecondlevel = 3;
    /// <summary>
    /// Starts at 0 with a second bound of 3, so round three sorts only slots 2 and 3 until
    /// AgainValuSet sets 1 and 3.
    /// </summary>
    public int _FirstPoolCountForThirdlevel;
    public int _SecondpoolCountForThirdlevel = 3;

    /// <summary>
    /// Set by DerbyDataInit from the GameObject passed to it. DataInSecondLoad in rounds two and
    /// three reads its detail arrays, so DerbyDataInit has to have run first.
    /// </summary>
    public HandleAIAndPlayer _HandleAIAndPlayer; 
    public string _Winner;
    public string _Runnerup; 
   
    public Round _Round; 
    /// <summary>
    /// Length in seconds of the animation window.
    /// </summary>
    public float _TimeInterval = 2;
    /// <summary>
    /// Units per second that each row's object moves toward its slot height through
    /// Mathf.MoveTowards.
    /// </summary>
    public float _Speed = .1f;

    public bool _FirstStart; 
    /// <summary>
    /// False until round one's first AgainValuSet. After that, further round-one calls take the
    /// tie-break branch instead of re-rolling.
    /// </summary>
    public bool _TieUpdated;
    public DerbyModeState _DerbyModeState;
    /// <summary>
    /// Score ranges per difficulty: index 0 is Easy, 1 Medium and 2 Hard, each with five tiers that
    /// Init chooses between.
    /// </summary>
    public DerbyModeLevel[] _DerbyModeLevel; 
   
    /// <summary>
    /// Bounds for UnityEngine.Random.Range(int, int), which excludes the maximum, so rolled scores
    /// run from m_MinValue to m_MaxValue - 1.
    /// </summary>
    private int m_MinValue;
    private int m_MaxValue;
    /// <summary>
    /// The human's name, read from PlayerPrefs in Start. In rounds two to four, an entry whose
    /// _PlayerName equals it gets the home-run count instead of a random roll.
    /// </summary>
    public string _PlayerName;
    public DerbyModeTextureDataManager _DerbyModeTextureDataManager;
    
    public int _ModeValue;
    //internal Level Change count values
    public int _EasyLevelCount;
    public int _MediumLevelCount;
    public int _HardLevelCount;

    /// <summary>
    /// Four thresholds, read at indexes 0 to 3, that split a level count into five tiers.
    /// </summary>
    public int[] _InternalLevelChangeValue;
    /// <summary>
    /// When true, round one's rows are still re-sorted but their objects stop moving; rounds two
    /// and three ignore it.
    /// </summary>
    public bool _Movement;

    public LodingFirstTime _LodingFirstTime;
	// Use this for initialization
	void Start () 
    {
        // Init runs before instance is assigned, and it reaches the difficulty through
        // GameStatesmanager.instance.
        Init();
        // GetInt returns 0 for a key never saved, so the default name is written only on the very
        // first launch.
        if (PlayerPrefs.GetInt("FirstLoad") == 0)
        {
            PlayerPrefs.SetString("PlayerName", "Player");
            PlayerPrefs.SetInt("FirstLoad", 1);
        }
        _PlayerName = PlayerPrefs.GetString("PlayerName");
        instance = this;
        // Needs _PlayerName loaded above, because it writes that name into round-one slot 2.
        InitPlayerName(); 
        // Opens round one's animation window.
        mf_Time = Time.time;
	}

    private void Update()
    {

        // Once the state is GameOver, no round is sorted or moved.
        if (_DerbyModeState == DerbyModeState.Running)
        {
            switch (_Round)
            {
                case Round.First:
                    // Round one animates only while the window is open, before or after play, and
                    // when _ModeValue is above 3, that is once back from the first play: leaving the
                    // first board (3) inside its window must not sort it on the starting scores.
                    // Once any of these fails, a board still in FirstBeforePlay moves on to FirstPlay.
                    if (Time.time - mf_Time < _TimeInterval
                        && (_DerbyModeQualiferStates == DerbyModeQualiferStates.FirstBeforePlay || _DerbyModeQualiferStates == DerbyModeQualiferStates.FirstAfterPlay)
                        && _ModeValue > 3)
                    {
                        ChangeTexturePositionFirstTest();
                    }
                    else
                    {
                        if (_DerbyModeQualiferStates == DerbyModeQualiferStates.FirstBeforePlay)
                        {
                            _DerbyModeQualiferStates = DerbyModeQualiferStates.FirstPlay;
                        }
                    }
                    break;
                case Round.Second:
                    // No qualifier-state check here: rounds two and three animate for the whole
                    // window that DerbyDataInit opened.
                    if (Time.time - mf_Time < _TimeInterval)
                    {
                        ChangeTexturePositionFirstTest();
                    }
                    break;
                case Round.Third:
                    if (Time.time - mf_Time < _TimeInterval)
                    {
                        ChangeTexturePositionFirstTest();
                    }
                    break;
                // Round four has no animated board.
                case Round.Fourth:
                    break;
            }
        }
    }


    /// <summary>
    /// Sorts each pool of the current round's board by score, highest first, with a few bubble-sort
    /// passes, then slides each row's object toward the height of the slot it now sits in. Heights
    /// stay with the slot: two entries first trade _TexturePosition.y, then trade places through
    /// the scratch slot. Example: slot 0 at y 10 holds score 3 and slot 1 at y 8 holds 5. After the
    /// swap, slot 0 holds the 5 entry with target 10, so its object rises from 8 toward 10. Runs
    /// every frame of the window; after the first call only movement remains.
    /// </summary>
    void ChangeTexturePositionFirstTest()
    {
        switch (_Round)
        {

            case Round.First:
                // Five passes over a five-entry pool are more than the four a bubble sort needs,
                // so each call leaves both pools fully ordered.
                for (int pass = 0; pass < 5; pass++)
                {
                    // Compares k with k+1, so this covers slots 0 to _FirstPoolCount; pool two is
                    // sorted separately, and no entry crosses between slots 4 and 5.
                    for (int k = 0; k < _FirstPoolCount; k++)
                    {
                        if (_player[k]._PlayerScore < _player[k + 1]._PlayerScore)
                        {
                            // Only y is exchanged; each entry keeps its own x and z.
                            mvSwapPosition = _player[k]._TexturePosition;
                            _player[k]._TexturePosition = new Vector3(_player[k]._TexturePosition.x, _player[k + 1]._TexturePosition.y, _player[k]._TexturePosition.z);
                            _player[k + 1]._TexturePosition = new Vector3(_player[k + 1]._TexturePosition.x, mvSwapPosition.y, _player[k + 1]._TexturePosition.z);

                            // Slot 10 is the scratch slot, and whatever it held is lost.
                            _player[10] = _player[k];
                            _player[k] = _player[k + 1];
                            _player[k + 1] = _player[10];
                        }
                    }

                    for (int i = 5; i < _SecondpoolCount; i++)
                    {
                        if (_player[i]._PlayerScore < _player[i + 1]._PlayerScore)
                        {
                            mvSwapPosition = _player[i]._TexturePosition;
                            _player[i]._TexturePosition = new Vector3(_player[i]._TexturePosition.x, _player[i + 1]._TexturePosition.y, _player[i]._TexturePosition.z);
                            _player[i + 1]._TexturePosition = new Vector3(_player[i + 1]._TexturePosition.x, mvSwapPosition.y, _player[i + 1]._TexturePosition.z);

                            _player[10] = _player[i];
                            _player[i] = _player[i + 1];
                            _player[i + 1] = _player[10];
                        }
                    }

                    // The moves sit inside the pass loop, and each step of m touches both m and
                    // m+1. Per call, an end slot of a pool therefore steps five times and a middle
                    // slot ten times, each step at most _Speed * Time.deltaTime. MoveTowards never
                    // passes the target.
                    for (int m = 0; m < _FirstPoolCount; m++)
                    {
                        if (!_Movement)
                        {
                            _player[m]._PlayerObject.transform.position = new Vector3(_player[m]._PlayerObject.transform.position.x, Mathf.MoveTowards(_player[m]._PlayerObject.transform.position.y, _player[m]._TexturePosition.y, _Speed * Time.deltaTime), _player[m]._PlayerObject.transform.position.z);
                            _player[m + 1]._PlayerObject.transform.position = new Vector3(_player[m + 1]._PlayerObject.transform.position.x, Mathf.MoveTowards(_player[m + 1]._PlayerObject.transform.position.y, _player[m + 1]._TexturePosition.y, _Speed * Time.deltaTime), _player[m + 1]._PlayerObject.transform.position.z);
                        }
                    }
                    for (int n = 5; n < _SecondpoolCount; n++)
                    {
                        if (!_Movement)
                        {
                            _player[n]._PlayerObject.transform.position = new Vector3(_player[n]._PlayerObject.transform.position.x, Mathf.MoveTowards(_player[n]._PlayerObject.transform.position.y, _player[n]._TexturePosition.y, _Speed * Time.deltaTime), _player[n]._PlayerObject.transform.position.z);
                            _player[n + 1]._PlayerObject.transform.position = new Vector3(_player[n + 1]._PlayerObject.transform.position.x, Mathf.MoveTowards(_player[n + 1]._PlayerObject.transform.position.y, _player[n + 1]._TexturePosition.y, _Speed * Time.deltaTime), _player[n + 1]._PlayerObject.transform.position.z);
                        }
                    }
                }
                break;

            case Round.Second:
                // Two passes fully order a three-entry pool. With the starting bounds 0 and 3
                // neither loop runs, so nothing moves until AgainValuSet has set 2 and 5.
                for (int pass = 0; pass < 2; pass++)
                {
                    for (int k = 0; k < _FirstPoolCountForSecondlevel; k++)
                    {
                        if (_playerSecondRound[k]._PlayerScore < _playerSecondRound[k + 1]._PlayerScore)
                        {
                            mvSwapPosition = _playerSecondRound[k]._TexturePosition;
                            _playerSecondRound[k]._TexturePosition = new Vector3(_playerSecondRound[k]._TexturePosition.x, _playerSecondRound[k + 1]._TexturePosition.y, _playerSecondRound[k]._TexturePosition.z);
                            _playerSecondRound[k + 1]._TexturePosition = new Vector3(_playerSecondRound[k + 1]._TexturePosition.x, mvSwapPosition.y, _playerSecondRound[k + 1]._TexturePosition.z);

                            // Slot 6 is the scratch slot for round two.
                            _playerSecondRound[6] = _playerSecondRound[k];
                            _playerSecondRound[k] = _playerSecondRound[k + 1];
                            _playerSecondRound[k + 1] = _playerSecondRound[6];
                        }
                    }

                    // Pool two starts at slot 3; with bound 5 it covers slots 3 to 5.
                    for (int i = 3; i < _SecondpoolCountForSecondlevel; i++)
                    {
                        if (_playerSecondRound[i]._PlayerScore < _playerSecondRound[i + 1]._PlayerScore)
                        {
                            mvSwapPosition = _playerSecondRound[i]._TexturePosition;
                            _playerSecondRound[i]._TexturePosition = new Vector3(_playerSecondRound[i]._TexturePosition.x, _playerSecondRound[i + 1]._TexturePosition.y, _playerSecondRound[i]._TexturePosition.z);
                            _playerSecondRound[i + 1]._TexturePosition = new Vector3(_playerSecondRound[i + 1]._TexturePosition.x, mvSwapPosition.y, _playerSecondRound[i + 1]._TexturePosition.z);

                            _playerSecondRound[6] = _playerSecondRound[i];
                            _playerSecondRound[i] = _playerSecondRound[i + 1];
                            _playerSecondRound[i + 1] = _playerSecondRound[6];
                        }
                    }

                    // Middle slots again step twice per pass, and _Movement is not checked here.
                    for (int m = 0; m < _FirstPoolCountForSecondlevel; m++)
                    {
                        _playerSecondRound[m]._PlayerObject.transform.position = new Vector3(_playerSecondRound[m]._PlayerObject.transform.position.x, Mathf.MoveTowards(_playerSecondRound[m]._PlayerObject.transform.position.y, _playerSecondRound[m]._TexturePosition.y, _Speed * Time.deltaTime), _playerSecondRound[m]._PlayerObject.transform.position.z);
                        _playerSecondRound[m + 1]._PlayerObject.transform.position = new Vector3(_playerSecondRound[m + 1]._PlayerObject.transform.position.x, Mathf.MoveTowards(_playerSecondRound[m + 1]._PlayerObject.transform.position.y, _playerSecondRound[m + 1]._TexturePosition.y, _Speed * Time.deltaTime), _playerSecondRound[m + 1]._PlayerObject.transform.position.z);
                    }
                    for (int n = 3; n < _SecondpoolCountForSecondlevel; n++)
                    {
                        _playerSecondRound[n]._PlayerObject.transform.position = new Vector3(_playerSecondRound[n]._PlayerObject.transform.position.x, Mathf.MoveTowards(_playerSecondRound[n]._PlayerObject.transform.position.y, _playerSecondRound[n]._TexturePosition.y, _Speed * Time.deltaTime), _playerSecondRound[n]._PlayerObject.transform.position.z);
                        _playerSecondRound[n + 1]._PlayerObject.transform.position = new Vector3(_playerSecondRound[n + 1]._PlayerObject.transform.position.x, Mathf.MoveTowards(_playerSecondRound[n + 1]._PlayerObject.transform.position.y, _playerSecondRound[n + 1]._TexturePosition.y, _Speed * Time.deltaTime), _playerSecondRound[n + 1]._PlayerObject.transform.position.z);
                    }
                }
                break;

            case Round.Third:
                // With pools 0 to 1 and 2 to 3 there is one comparison per pool, so two passes are
                // more than enough.
                for (int pass = 0; pass < 2; pass++)
                {
                    for (int k = 0; k < _FirstPoolCountForThirdlevel; k++)
                    {
                        if (_playerThirdRound[k]._PlayerScore < _playerThirdRound[k + 1]._PlayerScore)
                        {
                            mvSwapPosition = _playerThirdRound[k]._TexturePosition;
                            _playerThirdRound[k]._TexturePosition = new Vector3(_playerThirdRound[k]._TexturePosition.x, _playerThirdRound[k + 1]._TexturePosition.y, _playerThirdRound[k]._TexturePosition.z);
                            _playerThirdRound[k + 1]._TexturePosition = new Vector3(_playerThirdRound[k + 1]._TexturePosition.x, mvSwapPosition.y, _playerThirdRound[k + 1]._TexturePosition.z);

                            // Slot 4 is the scratch slot for round three.
                            _playerThirdRound[4] = _playerThirdRound[k];
                            _playerThirdRound[k] = _playerThirdRound[k + 1];
                            _playerThirdRound[k + 1] = _playerThirdRound[4];
                        }
                    }

                    for (int i = 2; i < _SecondpoolCountForThirdlevel; i++)
                    {
                        if (_playerThirdRound[i]._PlayerScore < _playerThirdRound[i + 1]._PlayerScore)
                        {
                            mvSwapPosition = _playerThirdRound[i]._TexturePosition;
                            _playerThirdRound[i]._TexturePosition = new Vector3(_playerThirdRound[i]._TexturePosition.x, _playerThirdRound[i + 1]._TexturePosition.y, _playerThirdRound[i]._TexturePosition.z);
                            _playerThirdRound[i + 1]._TexturePosition = new Vector3(_playerThirdRound[i + 1]._TexturePosition.x, mvSwapPosition.y, _playerThirdRound[i + 1]._TexturePosition.z);

                            _playerThirdRound[4] = _playerThirdRound[i];
                            _playerThirdRound[i] = _playerThirdRound[i + 1];
                            _playerThirdRound[i + 1] = _playerThirdRound[4];
                        }
                    }

                    for (int m = 0; m < _FirstPoolCountForThirdlevel; m++)
                    {
                        // With the bounds 1 and 3 only m = 0 and n = 2 run, so this refreshes the
                        // two pool leaders' names from their labels after sorting. Round four's
                        // DerbyDataInit copies exactly these two names into the final.
                        _playerThirdRound[m]._PlayerName = _playerThirdRound[m]._PlayerNameText.text;

                        _playerThirdRound[m]._PlayerObject.transform.position = new Vector3(_playerThirdRound[m]._PlayerObject.transform.position.x, Mathf.MoveTowards(_playerThirdRound[m]._PlayerObject.transform.position.y, _playerThirdRound[m]._TexturePosition.y, _Speed * Time.deltaTime), _playerThirdRound[m]._PlayerObject.transform.position.z);
                        _playerThirdRound[m + 1]._PlayerObject.transform.position = new Vector3(_playerThirdRound[m + 1]._PlayerObject.transform.position.x, Mathf.MoveTowards(_playerThirdRound[m + 1]._PlayerObject.transform.position.y, _playerThirdRound[m + 1]._TexturePosition.y, _Speed * Time.deltaTime), _playerThirdRound[m + 1]._PlayerObject.transform.position.z);
                    }
                    for (int n = 2; n < _SecondpoolCountForThirdlevel; n++)
                    {
                        // Leader of the second pool, slot 2.
                        _playerThirdRound[n]._PlayerName = _playerThirdRound[n]._PlayerNameText.text;

                        _playerThirdRound[n]._PlayerObject.transform.position = new Vector3(_playerThirdRound[n]._PlayerObject.transform.position.x, Mathf.MoveTowards(_playerThirdRound[n]._PlayerObject.transform.position.y, _playerThirdRound[n]._TexturePosition.y, _Speed * Time.deltaTime), _playerThirdRound[n]._PlayerObject.transform.position.z);
                        _playerThirdRound[n + 1]._PlayerObject.transform.position = new Vector3(_playerThirdRound[n + 1]._PlayerObject.transform.position.x, Mathf.MoveTowards(_playerThirdRound[n + 1]._PlayerObject.transform.position.y, _playerThirdRound[n + 1]._TexturePosition.y, _Speed * Time.deltaTime), _playerThirdRound[n + 1]._PlayerObject.transform.position.z);
                    }
                }
                break;

            case Round.Fourth:
                break;
        }
    }

    /// <summary>
    /// This function handle all the things first time
    /// </summary>
    public void DerbyDataInit(GameObject pPlayer)
    {
        // pPlayer must carry a HandleAIAndPlayer. Its detail arrays supply each round's scene
        // objects, matched to board slots by index.
        _HandleAIAndPlayer = pPlayer.GetComponent<HandleAIAndPlayer>();
        // Each round binds its board to the scene, records where each row now stands as that
        // slot's target height, then writes the labels. In rounds one to three the FirstAfterPlay
        // state also triggers AgainValuSet; round four always calls it.
        switch (_Round)
        {
            case Round.First:
                //First Round
                for (int i = 0; i < _player.Length - 1; i++)
                {
                    // Stops before the last element, leaving the scratch slot unbound.
                    _player[i]._PlayerObject = _HandleAIAndPlayer._PlayerDetails[i]._PlayerObject;
                    _player[i]._GUITextObject = _HandleAIAndPlayer._PlayerDetails[i]._GUITextObject;
                    _player[i]._PlayerNameText = _HandleAIAndPlayer._PlayerDetails[i]._PlayerNameText;
                    _player[i]._EnableDisableTexture = _HandleAIAndPlayer._PlayerDetails[i]._EnableDisableTexture;
                }
                //For second level

                for (int i = 0; i < _playerSecondRound.Length - 1; i++)
                {
                    _playerSecondRound[i]._PlayerObject = _HandleAIAndPlayer._PlayerDetailsSecondRound[i]._PlayerObject;
                    _playerSecondRound[i]._GUITextObject = _HandleAIAndPlayer._PlayerDetailsSecondRound[i]._GUITextObject;
                    _playerSecondRound[i]._PlayerNameText = _HandleAIAndPlayer._PlayerDetailsSecondRound[i]._PlayerNameText;
                }
                //For Third Level

                for (int i = 0; i < _playerThirdRound.Length - 1; i++)
                {
                    _playerThirdRound[i]._PlayerObject = _HandleAIAndPlayer._PlayerDetailsThirdRound[i]._PlayerObject;
                    _playerThirdRound[i]._GUITextObject = _HandleAIAndPlayer._PlayerDetailsThirdRound[i]._GUITextObject;
                    _playerThirdRound[i]._PlayerNameText = _HandleAIAndPlayer._PlayerDetailsThirdRound[i]._PlayerNameText;
                }
               
                for (int i = 0; i < _player.Length - 1; i++)
                {
                    // Current object positions become the fixed slot heights the sort uses. This
                    // reads the objects bound just above, so it has to follow that binding.
                    _player[i]._TexturePosition = _player[i]._PlayerObject.transform.position;
                }
                // Inclusive bounds: with 4 and 9 this labels slots 0 to 4 and 5 to 9.
                for (int j = 0; j <= _FirstPoolCount; j++)
                {
                    _player[j]._GUITextObject.text = _player[j]._PlayerScore.ToString();
                }
                for (int j = 5; j <= _SecondpoolCount; j++)
                {
                    _player[j]._GUITextObject.text = _player[j]._PlayerScore.ToString();
                }

                if (_DerbyModeQualiferStates == DerbyModeQualiferStates.FirstAfterPlay)
                {
                    // AgainValuSet labels slot 2 before it stores the home-run count, so slot 2
                    // and the re-rolled slots are labelled again below.
                    AgainValuSet();
                    _player[2]._GUITextObject.text = _player[2]._PlayerScore.ToString();
                    for (int i = 3; i <= 4; i++)
                    {
                        _player[i]._GUITextObject.text = _player[i]._PlayerScore.ToString();
                    }
                    for (int i = 7; i <= 9; i++)
                    {
                        _player[i]._GUITextObject.text = _player[i]._PlayerScore.ToString();
                    }
                }
                break;

            case Round.Second:
              
                //for second level
                for (int i = 0; i < _playerSecondRound.Length - 1; i++)
                {
                    _playerSecondRound[i]._PlayerObject = _HandleAIAndPlayer._PlayerDetailsSecondRound[i]._PlayerObject;
                    _playerSecondRound[i]._GUITextObject = _HandleAIAndPlayer._PlayerDetailsSecondRound[i]._GUITextObject;
                    _playerSecondRound[i]._PlayerNameText = _HandleAIAndPlayer._PlayerDetailsSecondRound[i]._PlayerNameText;
                    _playerSecondRound[i]._EnableDisableTexture = _HandleAIAndPlayer._PlayerDetailsSecondRound[i]._EnableDisableTexture;
                }
                for (int i = 0; i < _playerSecondRound.Length - 1; i++)
                {
                    _playerSecondRound[i]._PlayerObject = _HandleAIAndPlayer._PlayerDetailsSecondRound[i]._PlayerObject;
                    _playerSecondRound[i]._GUITextObject = _HandleAIAndPlayer._PlayerDetailsSecondRound[i]._GUITextObject;
                    _playerSecondRound[i]._PlayerNameText = _HandleAIAndPlayer._PlayerDetailsSecondRound[i]._PlayerNameText;
                }
                // Reopens the animation window for round two.
                mf_Time = Time.time;
                for (int i = 0; i < _playerSecondRound.Length - 1; i++)
                {
                    _playerSecondRound[i]._TexturePosition = _playerSecondRound[i]._PlayerObject.transform.position;
                }
                // The human's label is left unchanged here; AgainValuSet writes it together with
                // the home-run count.
                for (int j = 0; j <= _FirstPoolCountForSecondlevel; j++)
                {
                    if (_playerSecondRound[j]._PlayerName != _PlayerName)
                    {
                        _playerSecondRound[j]._GUITextObject.text = _playerSecondRound[j]._PlayerScore.ToString();
                    }
                }
                // With the starting bound of 3 this blanks slots 3 to 5, the second pool, until
                // scores are rolled for them.
                for (int j = 3; j <= _SecondpoolCountForSecondlevel + 2; j++)
                {
                    _playerSecondRound[j]._GUITextObject.text = "----";

                }
                // The round-one state name is also what triggers the re-roll in this round.
                if (_DerbyModeQualiferStates == DerbyModeQualiferStates.FirstAfterPlay)
                {
                    AgainValuSet();
                    _playerSecondRound[2]._GUITextObject.text = _playerSecondRound[2]._PlayerScore.ToString();
                    for (int i = 1; i <= 2; i++)
                    {
                        _playerSecondRound[i]._GUITextObject.text = _playerSecondRound[i]._PlayerScore.ToString();
                    }

                    for (int i = 4; i <= 5; i++)
                    {
                        _playerSecondRound[i]._GUITextObject.text = _playerSecondRound[i]._PlayerScore.ToString();
                    }
                }
                break;

            case Round.Third:

                //for third level

                for (int i = 0; i < _playerThirdRound.Length - 1; i++)
                {
                    _playerThirdRound[i]._PlayerObject = _HandleAIAndPlayer._PlayerDetailsThirdRound[i]._PlayerObject;
                    _playerThirdRound[i]._GUITextObject = _HandleAIAndPlayer._PlayerDetailsThirdRound[i]._GUITextObject;
                    _playerThirdRound[i]._PlayerNameText = _HandleAIAndPlayer._PlayerDetailsThirdRound[i]._PlayerNameText;
                }
                //For Third Level


                for (int i = 0; i < _playerThirdRound.Length - 1; i++)
                {
                    _playerThirdRound[i]._PlayerObject = _HandleAIAndPlayer._PlayerDetailsThirdRound[i]._PlayerObject;
                    _playerThirdRound[i]._GUITextObject = _HandleAIAndPlayer._PlayerDetailsThirdRound[i]._GUITextObject;
                    _playerThirdRound[i]._PlayerNameText = _HandleAIAndPlayer._PlayerDetailsThirdRound[i]._PlayerNameText;
                }
                //For Fourth Pool
                for (int i = 0; i < _playerFourthRound.Length; i++)
                {
                    _playerFourthRound[i]._PlayerObject = _HandleAIAndPlayer._PlayerDetailsFourthRound[i]._PlayerObject;
                    _playerFourthRound[i]._GUITextObject = _HandleAIAndPlayer._PlayerDetailsFourthRound[i]._GUITextObject;
                    _playerFourthRound[i]._PlayerNameText = _HandleAIAndPlayer._PlayerDetailsFourthRound[i]._PlayerNameText; 
                }

                // Reopens the animation window for round three.
                mf_Time = Time.time;
                if (instance._DerbyModeQualiferStates == DerbyModeQualiferStates.FirstAfterPlay)
                {
                    // Slot heights are recorded only in this state, unlike rounds one and two.
                    // instance here is the object assigned in Start.
                    for (int i = 0; i < _playerThirdRound.Length - 1; i++)
                    {
                        _playerThirdRound[i]._TexturePosition = _playerThirdRound[i]._PlayerObject.transform.position;
                    }
                }
               
                if (_DerbyModeQualiferStates == DerbyModeQualiferStates.FirstAfterPlay)
                {
                    AgainValuSet();
                    _playerThirdRound[2]._GUITextObject.text = _playerThirdRound[2]._PlayerScore.ToString();
                    for (int i = 0; i <= 1; i++)
                    {
                        // Labels come from _PlayerName, which DataInSecondLoad set for round three
                        // when the board left round two.
                        _playerThirdRound[i]._GUITextObject.text = _playerThirdRound[i]._PlayerScore.ToString();
                        _playerThirdRound[i]._PlayerNameText.text = _playerThirdRound[i]._PlayerName.ToString();
                    }

                    for (int i = 2; i <= 3; i++)
                    {
                        _playerThirdRound[i]._GUITextObject.text = _playerThirdRound[i]._PlayerScore.ToString();
                        _playerThirdRound[i]._PlayerNameText.text = _playerThirdRound[i]._PlayerName.ToString();
                    }
                }
                break;
            case Round.Fourth:
                // AgainValuSet runs first. The final's labels then take the names of round three's
                // pool leaders, slots 0 and 2.
                AgainValuSet();
                _HandleAIAndPlayer._PlayerDetailsFourthRound[0]._PlayerNameText.text = _playerThirdRound[0]._PlayerName;
                _HandleAIAndPlayer._PlayerDetailsFourthRound[1]._PlayerNameText.text = _playerThirdRound[2]._PlayerName;

                for (int i = 0; i <= 1; i++)
                {
                    _playerFourthRound[i]._GUITextObject = _HandleAIAndPlayer._PlayerDetailsFourthRound[i]._GUITextObject;
                }
                // Binds every element, because the final board has no scratch slot.
                for (int i = 0; i < _playerFourthRound.Length; i++)
                {
                    _playerFourthRound[i]._PlayerObject = _HandleAIAndPlayer._PlayerDetailsFourthRound[i]._PlayerObject;
                    _playerFourthRound[i]._GUITextObject = _HandleAIAndPlayer._PlayerDetailsFourthRound[i]._GUITextObject;
                    _playerFourthRound[i]._PlayerNameText = _HandleAIAndPlayer._PlayerDetailsFourthRound[i]._PlayerNameText;
                }
               
                break;

           
        }
    }
    /// <summary>
    /// Brings the human's home-run count into the current board, rolls fresh rival scores between
    /// m_MinValue and m_MaxValue, and sets the pool bounds the sort uses. In round one the human's
    /// slot is always 2. Later rounds compare each entry's _PlayerName with _PlayerName. Only
    /// DerbyDataInit calls it.
    /// </summary>
    void AgainValuSet()
    {
        switch (_Round)
        {
            case Round.First: 
                //changingPosition
                if (!_TieUpdated)
                {
                    // This label shows slot 2's score from before the assignment further down.
                    _player[2]._GUITextObject.text = _player[2]._PlayerScore.ToString();
                    // Slots 0, 1, 5 and 6 keep the scores rolled in Init, while 3, 4 and 7 to 9
                    // get new ones.
                    for (int i = 3; i <= 4; i++)
                    {
                        _player[i]._PlayerScore = UnityEngine.Random.Range(m_MinValue, m_MaxValue);
                        _player[i]._GUITextObject.text = _player[i]._PlayerScore.ToString();
                    }
                    for (int i = 7; i <= 9; i++)
                    {
                        _player[i]._PlayerScore = UnityEngine.Random.Range(m_MinValue, m_MaxValue);
                        _player[i]._GUITextObject.text = _player[i]._PlayerScore.ToString();
                    }
                    // Restores the round-one bounds so the sort covers 0 to 4 and 5 to 9.
                    _FirstPoolCount = 4;
                    _SecondpoolCount = 9;
                    _player[2]._PlayerScore = GameStatesmanager.instance._HomeRunCount;
                    // Turns on all ten round-one markers half a second later.
                    StartCoroutine(EnableTexture(1));
                    _TieUpdated = true;

                }
                else
                {
                    // Back from the tie-break: its home runs are added to the player's round-one
                    // score, and the board sorts again.
                    for (int i = 0; i < 10; i++)
                    {
                        if (_player[i]._PlayerName == _PlayerName)
                        {
                            _player[i]._PlayerScore += GameStatesmanager.instance._TotalTieCount;
                        }
                    }
                }
                break;

            case Round.Second:
                // Round two's first pool comes from round one's pool with slot 2, so these slots
                // may hold the human, who gets the home-run count; rivals get a new roll.
                for (int i = 1; i <= 2; i++)
                {
                    if (_playerSecondRound[i]._PlayerName != _PlayerName)
                    {
                        _playerSecondRound[i]._PlayerScore = UnityEngine.Random.Range(m_MinValue, m_MaxValue);
                        _playerSecondRound[i]._GUITextObject.text = _playerSecondRound[i]._PlayerScore.ToString();
                    }
                    else
                    {
                        _playerSecondRound[i]._PlayerScore = GameStatesmanager.instance._HomeRunCount;
                        _playerSecondRound[i]._GUITextObject.text = _playerSecondRound[i]._PlayerScore.ToString();
                    }
                }
                // Slot 0 keeps the score Init rolled unless it holds the human, in which case it
                // takes the home-run count.
                if (_playerSecondRound[0]._PlayerName == _PlayerName)
                {
                    _playerSecondRound[0]._PlayerScore = GameStatesmanager.instance._HomeRunCount;
                    _playerSecondRound[0]._GUITextObject.text = _playerSecondRound[0]._PlayerScore.ToString();
                }
                // The second pool, slots 3 to 5, is always re-rolled.
                for (int i = 3; i <= 5; i++)
                {
                    _playerSecondRound[i]._PlayerScore = UnityEngine.Random.Range(m_MinValue, m_MaxValue);
                    _playerSecondRound[i]._GUITextObject.text = _playerSecondRound[i]._PlayerScore.ToString();
                }
                // From here on, round two sorts slots 0 to 2 and 3 to 5.
                _FirstPoolCountForSecondlevel = 2;
                _SecondpoolCountForSecondlevel = 5;
                for (int i = 0; i < 6; i++)
                {
                    _playerSecondRound[i]._EnableDisableTexture.SetActive(true);
                }
                break;
            case Round.Third:

                // Slots 0 and 1 make up round three's first pool, which came from the pool that
                // may hold the human. A matching name gets the home-run count, the others a new
                // roll.
                for (int i = 0; i <= 1; i++)
                {
                    if (_playerThirdRound[i]._PlayerName != _PlayerName)
                    {
                        _playerThirdRound[i]._PlayerScore = UnityEngine.Random.Range(m_MinValue, m_MaxValue);
                        _playerThirdRound[i]._GUITextObject.text = _playerThirdRound[i]._PlayerScore.ToString();
                    }
                    else
                    {
                        _playerThirdRound[i]._PlayerScore = GameStatesmanager.instance._HomeRunCount;
                        _playerThirdRound[i]._GUITextObject.text = _playerThirdRound[i]._PlayerScore.ToString();
                    }
                }

                if (_playerThirdRound[0]._PlayerName == _PlayerName)
                {
                    _playerThirdRound[0]._PlayerScore = GameStatesmanager.instance._HomeRunCount;
                    _playerThirdRound[0]._GUITextObject.text = _playerThirdRound[0]._PlayerScore.ToString();
                }

                // The second pool, slots 2 and 3, is always re-rolled.
                for (int i = 2; i < 4; i++)
                {
                    _playerThirdRound[i]._PlayerScore = UnityEngine.Random.Range(m_MinValue, m_MaxValue);
                    _playerThirdRound[i]._GUITextObject.text = _playerThirdRound[i]._PlayerScore.ToString();
                }
                // From here on, round three sorts slots 0 to 1 and 2 to 3.
                _FirstPoolCountForThirdlevel = 1;
                _SecondpoolCountForThirdlevel = 3;

                break;

            case Round.Fourth:
                // Both passes test slot 0 only, so the human's final score is set only when final
                // slot 0 carries their name.
                for (int i = 0; i <= 1; i++)
                {
                    if (_playerFourthRound[0]._PlayerName == _PlayerName)
                    {
                        _playerFourthRound[0]._PlayerScore = GameStatesmanager.instance._HomeRunCount;
                        _playerFourthRound[0]._GUITextObject.text = _playerFourthRound[0]._PlayerScore.ToString();
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Copies the names of those who go through into the next round's board, for the round that
    /// _Round currently names.
    /// </summary>
    public void DataInSecondLoad()
    {
        switch (_Round)
        {
            case Round.First:
                SaveFirstData();
                // The sort keeps each pool highest first, so round-one slots 0 to 2 are pool one's
                // top three. Their labels, names and GUITexture textures fill round-two slots 0 to
                // 2.
                for (int i = 0; i < 3; i++)
                {
                    _playerSecondRound[i]._PlayerNameText.text = _player[i]._PlayerNameText.text;
                    _playerSecondRound[i]._PlayerObject.GetComponent<GUITexture>().texture = _player[i]._PlayerObject.GetComponent<GUITexture>().texture;
                    _playerSecondRound[i]._PlayerName = _player[i]._PlayerNameText.text.ToString();
                }
                // Round-two slots 3 to 5 take round-one slots 5 to 7, the top three of pool two.
                for (int i = 3; i < 6; i++)
                {
                    _playerSecondRound[i]._PlayerNameText.text = _player[i + 2]._PlayerNameText.text;
                    _playerSecondRound[i]._PlayerObject.GetComponent<GUITexture>().texture = _player[i + 2]._PlayerObject.GetComponent<GUITexture>().texture;
                    _playerSecondRound[i]._PlayerName = _player[i + 2]._PlayerNameText.text.ToString();
                }
                break;
            case Round.Second:
                // Acts only at ThirdBeforePlay. Round-two slots 0 and 1 go to round-three slots 0
                // and 1, and slots 3 and 4 go to slots 2 and 3. Both the scene labels and the
                // matching _PlayerName are written.
                if (instance._DerbyModeQualiferStates == DerbyModeQualiferStates.ThirdBeforePlay)
                {
                    for (int i = 0; i < 2; i++)
                    {
                        _HandleAIAndPlayer._PlayerDetailsThirdRound[i]._PlayerNameText.text = _playerSecondRound[i]._PlayerNameText.text;
                        _playerThirdRound[i]._PlayerName = _HandleAIAndPlayer._PlayerDetailsThirdRound[i]._PlayerNameText.text;
                    }
                    for (int i = 2; i < 4; i++)
                    {
                        _HandleAIAndPlayer._PlayerDetailsThirdRound[i]._PlayerNameText.text = _playerSecondRound[i + 1]._PlayerNameText.text;
                        _playerThirdRound[i]._PlayerName = _HandleAIAndPlayer._PlayerDetailsThirdRound[i]._PlayerNameText.text;
                    }
                    // Re-syncs round-two names from their labels; each label reference moves with
                    // its entry when the sort swaps entries.
                    for (int i = 0; i <= 2; i++)
                    {
                        _playerSecondRound[i]._PlayerName = _playerSecondRound[i]._PlayerNameText.text;
                    }
                    for (int i = 3; i <= 5; i++)
                    {
                        _playerSecondRound[i]._PlayerName = _playerSecondRound[i]._PlayerNameText.text;
                    }
                }
                break;
            case Round.Third:
                // Sorting carries each entry's label reference with it, so this puts slot i back
                // on scene label i.
                for (int i = 0; i < 2; i++)
                {
                    _playerThirdRound[i]._PlayerNameText = _HandleAIAndPlayer._PlayerDetailsThirdRound[i]._PlayerNameText;
                }
                for (int i = 2; i < 4; i++)
                {
                    _playerThirdRound[i]._PlayerNameText = _HandleAIAndPlayer._PlayerDetailsThirdRound[i]._PlayerNameText;
                }
                break;
            case Round.Fourth:
                
                break;
       
        }
    }
    /// <summary>
    /// Repaints the round-one board and the round-two names on a HandleAIAndPlayer, but only when
    /// it is in InGameState. Round-two names come from round-one slots 0 to 2 and 5 to 7, the same
    /// mapping DataInSecondLoad uses.
    /// </summary>
    public void FirstModeinit(HandleAIAndPlayer pHandleAIAndPlayer)
    {
        if (pHandleAIAndPlayer._PlayerGameState == HandleAIAndPlayer.PlayerGameState.InGameState)
        {
            for (int i = 0; i < 10; i++)
            {
                pHandleAIAndPlayer._PlayerDetails[i]._PlayerNameText.text = _player[i]._PlayerName;
                pHandleAIAndPlayer._PlayerDetails[i]._GUITextObject.text = _player[i]._PlayerScore.ToString();
                pHandleAIAndPlayer._PlayerDetails[i]._EnableDisableTexture.SetActive(true);
            }
            for (int i = 0; i < 3; i++)
            {
                pHandleAIAndPlayer._PlayerDetailsSecondRound[i]._PlayerNameText.text = _player[i]._PlayerName;
            }
            for (int i = 3; i < 6; i++)
            {
                pHandleAIAndPlayer._PlayerDetailsSecondRound[i]._PlayerNameText.text = _player[i + 2]._PlayerName;
            }
        }
        else
        {
            
        }
    }
    
    /// <summary>
    /// Only in InGameState, writes the round-one board and the round-two names taken from round-one
    /// slots 0 to 2 and 5 to 7.
    /// </summary>
    public void SecondModeInit(HandleAIAndPlayer pHandleAIAndPlayer)
    {
        if (pHandleAIAndPlayer._PlayerGameState == HandleAIAndPlayer.PlayerGameState.InGameState)
        {
            for (int i = 0; i < 10; i++)
            {
                pHandleAIAndPlayer._PlayerDetails[i]._PlayerNameText.text = _player[i]._PlayerName;
                pHandleAIAndPlayer._PlayerDetails[i]._GUITextObject.text = _player[i]._PlayerScore.ToString();
                pHandleAIAndPlayer._PlayerDetails[i]._EnableDisableTexture.SetActive(true);
            }
            for (int i = 0; i < 3; i++)
            {
                pHandleAIAndPlayer._PlayerDetailsSecondRound[i]._PlayerNameText.text = _player[i]._PlayerName;
            }
            for (int i = 3; i < 6; i++)
            {
                pHandleAIAndPlayer._PlayerDetailsSecondRound[i]._PlayerNameText.text = _player[i + 2]._PlayerName;
            }
        }
        else
        {
            
        }
    }
    /// <summary>
    /// Repaints rounds one and two with names and scores whatever the handler's state. It also
    /// switches on the four round-three markers without writing their labels.
    /// </summary>
    public void ThirdModeInit(HandleAIAndPlayer pHandleAIAndPlayer)
    {
        //first level
        for (int i = 0; i < 10; i++)
        {
            pHandleAIAndPlayer._PlayerDetails[i]._PlayerNameText.text = _player[i]._PlayerName;
            pHandleAIAndPlayer._PlayerDetails[i]._GUITextObject.text = _player[i]._PlayerScore.ToString();
            pHandleAIAndPlayer._PlayerDetails[i]._EnableDisableTexture.SetActive(true);
        }
        for (int i = 0; i < 3; i++)
        {
            pHandleAIAndPlayer._PlayerDetailsSecondRound[i]._PlayerNameText.text = _playerSecondRound[i]._PlayerName;
            pHandleAIAndPlayer._PlayerDetailsSecondRound[i]._GUITextObject.text = _playerSecondRound[i]._PlayerScore.ToString();
            pHandleAIAndPlayer._PlayerDetailsSecondRound[i]._EnableDisableTexture.SetActive(true);
        }

        for (int i = 3; i < 6; i++)
        {
            pHandleAIAndPlayer._PlayerDetailsSecondRound[i]._PlayerNameText.text = _playerSecondRound[i]._PlayerName;
            pHandleAIAndPlayer._PlayerDetailsSecondRound[i]._GUITextObject.text = _playerSecondRound[i]._PlayerScore.ToString();
            pHandleAIAndPlayer._PlayerDetailsSecondRound[i]._EnableDisableTexture.SetActive(true);
        }
        for (int i = 0; i < 4; i++)
        {
            pHandleAIAndPlayer._PlayerDetailsThirdRound[i]._EnableDisableTexture.SetActive(true);
        }
    }

    /// <summary>
    /// Repaints rounds one to three and the final. Final slot 0 always takes the home-run count
    /// here, with no name check, before both final scores are labelled.
    /// </summary>
    public void FourthModeInit(HandleAIAndPlayer pHandleAIAndPlayer)
    {
        for (int i = 0; i < 10; i++)
        {
            pHandleAIAndPlayer._PlayerDetails[i]._PlayerNameText.text = _player[i]._PlayerName;
            pHandleAIAndPlayer._PlayerDetails[i]._GUITextObject.text = _player[i]._PlayerScore.ToString();
            pHandleAIAndPlayer._PlayerDetails[i]._EnableDisableTexture.SetActive(true);
        }
        for (int i = 0; i < 3; i++)
        {
            pHandleAIAndPlayer._PlayerDetailsSecondRound[i]._PlayerNameText.text = _playerSecondRound[i]._PlayerName;
            pHandleAIAndPlayer._PlayerDetailsSecondRound[i]._GUITextObject.text = _playerSecondRound[i]._PlayerScore.ToString();
            pHandleAIAndPlayer._PlayerDetailsSecondRound[i]._EnableDisableTexture.SetActive(true);
        }

        for (int i = 3; i < 6; i++)
        {
            pHandleAIAndPlayer._PlayerDetailsSecondRound[i]._PlayerNameText.text = _playerSecondRound[i]._PlayerName;
            pHandleAIAndPlayer._PlayerDetailsSecondRound[i]._GUITextObject.text = _playerSecondRound[i]._PlayerScore.ToString();
            pHandleAIAndPlayer._PlayerDetailsSecondRound[i]._EnableDisableTexture.SetActive(true);
        }
        for (int i = 0; i < 4; i++)
        {
            pHandleAIAndPlayer._PlayerDetailsThirdRound[i]._EnableDisableTexture.SetActive(true);
            pHandleAIAndPlayer._PlayerDetailsThirdRound[i]._PlayerNameText.text = _playerThirdRound[i]._PlayerName;
        }
        for (int i = 0; i < 4; i++)
        {
            pHandleAIAndPlayer._PlayerDetailsThirdRound[i]._GUITextObject.text = _playerThirdRound[i]._PlayerScore.ToString();
        }
        _playerFourthRound[0]._PlayerScore = GameStatesmanager.instance._HomeRunCount;
        for (int i = 0; i <= 1 ;i++)
        {
            pHandleAIAndPlayer._PlayerDetailsFourthRound[i]._GUITextObject.text = _playerFourthRound[i]._PlayerScore.ToString(); 
        }
    }
    /// <summary>
    /// Keeps round-one slot 1's marker object in the save array; nothing else is copied.
    /// </summary>
    void SaveFirstData()
    {
        _playerFirstSaveData[1]._EnableDisableTexture = _player[1]._EnableDisableTexture;
    }
    public void SaveSecondData()
    {
    }
    void SaveThirdData()
    {

    }
    void SaveFourthData()
    {

    }
    /// <summary>
    /// Picks the roll range from the current difficulty and how many levels of it were played, then
    /// seeds the scores the boards start from. Example on Easy with thresholds 5, 10, 15 and 20: a
    /// count of 12 is at least 10 and below 15, so the Hard tier of entry 0 applies. With ascending
    /// thresholds exactly one branch matches; otherwise the range can keep its earlier values.
    /// </summary>
    public void Init()
    {
        _EasyLevelCount = PlayerPrefs.GetInt("EasyLevelCount");
        _MediumLevelCount = PlayerPrefs.GetInt("MediumLevelCount");
        _HardLevelCount = PlayerPrefs.GetInt("HardLevelCount");
        switch (GameStatesmanager.instance._GameLevel)
        {
            case GameStatesmanager.GameLevel.Easy:
                if (_EasyLevelCount < _InternalLevelChangeValue[0])
                {
                    m_MinValue = _DerbyModeLevel[0]._MinHomerunvalueAtStartLevel;
                    m_MaxValue = _DerbyModeLevel[0]._MaxHomerunValueAtStartLevel;
                }
                else if (_EasyLevelCount >= _InternalLevelChangeValue[0] && _EasyLevelCount < _InternalLevelChangeValue[1])
                {
                    m_MinValue = _DerbyModeLevel[0]._MinHomerunvalueAtMediumLevel;
                    m_MaxValue = _DerbyModeLevel[0]._MaxHomerunValueAttMediumLevel;
                }
                else if (_EasyLevelCount >= _InternalLevelChangeValue[1] && _EasyLevelCount < _InternalLevelChangeValue[2])
                {
                    m_MinValue = _DerbyModeLevel[0]._MinHomerunvalueAtHardLevel;
                    m_MaxValue = _DerbyModeLevel[0]._MaxHomerunValueAtHardLevel;
                }
                else if (_EasyLevelCount >= _InternalLevelChangeValue[2] && _EasyLevelCount < _InternalLevelChangeValue[3])
                {
                    m_MinValue = _DerbyModeLevel[0]._MinHomerunvalueAtSuperHardLevel;
                    m_MaxValue = _DerbyModeLevel[0]._MaxHomerunValueAtSuperHardLevel;
                }
                else if (_EasyLevelCount >= _InternalLevelChangeValue[3])
                {
                    m_MinValue = _DerbyModeLevel[0]._MinHomerunvalueAtSuperHardLevelDouble;
                    m_MaxValue = _DerbyModeLevel[0]._MaxHomerunValueAtSuperHardLevelDouble;
                }
                break;
            case GameStatesmanager.GameLevel.Medium:
                if (_MediumLevelCount < _InternalLevelChangeValue[0])
                {
                    m_MinValue = _DerbyModeLevel[1]._MinHomerunvalueAtStartLevel;
                    m_MaxValue = _DerbyModeLevel[1]._MaxHomerunValueAtStartLevel;
                }
                else if (_MediumLevelCount >= _InternalLevelChangeValue[0] && _MediumLevelCount < _InternalLevelChangeValue[1])
                {
                    m_MinValue = _DerbyModeLevel[1]._MinHomerunvalueAtMediumLevel;
                    m_MaxValue = _DerbyModeLevel[1]._MaxHomerunValueAttMediumLevel;
                }
                else if (_MediumLevelCount >= _InternalLevelChangeValue[1] && _MediumLevelCount < _InternalLevelChangeValue[2])
                {
                    m_MinValue = _DerbyModeLevel[1]._MinHomerunvalueAtHardLevel;
                    m_MaxValue = _DerbyModeLevel[1]._MaxHomerunValueAtHardLevel;
                }
                else if (_MediumLevelCount >= _InternalLevelChangeValue[2] && _MediumLevelCount < _InternalLevelChangeValue[3])
                {
                    m_MinValue = _DerbyModeLevel[1]._MinHomerunvalueAtSuperHardLevel;
                    m_MaxValue = _DerbyModeLevel[1]._MaxHomerunValueAtSuperHardLevel;
                }
                else if (_MediumLevelCount >= _InternalLevelChangeValue[3])
                {
                    m_MinValue = _DerbyModeLevel[1]._MinHomerunvalueAtSuperHardLevelDouble;
                    m_MaxValue = _DerbyModeLevel[1]._MaxHomerunValueAtSuperHardLevelDouble;
                }
                break;
            case GameStatesmanager.GameLevel.Hard:

                if (_HardLevelCount < _InternalLevelChangeValue[0])
                {
                    m_MinValue = _DerbyModeLevel[2]._MinHomerunvalueAtStartLevel;
                    m_MaxValue = _DerbyModeLevel[2]._MaxHomerunValueAtStartLevel;
                }
                else if (_HardLevelCount >= _InternalLevelChangeValue[0] && _HardLevelCount < _InternalLevelChangeValue[1])
                {
                    m_MinValue = _DerbyModeLevel[2]._MinHomerunvalueAtMediumLevel;
                    m_MaxValue = _DerbyModeLevel[2]._MaxHomerunValueAttMediumLevel;
                }
                else if (_HardLevelCount >= _InternalLevelChangeValue[1] && _HardLevelCount < _InternalLevelChangeValue[2])
                {
                    m_MinValue = _DerbyModeLevel[2]._MinHomerunvalueAtHardLevel;
                    m_MaxValue = _DerbyModeLevel[2]._MaxHomerunValueAtHardLevel;
                }
                else if (_HardLevelCount >= _InternalLevelChangeValue[2] && _HardLevelCount < _InternalLevelChangeValue[3])
                {
                    m_MinValue = _DerbyModeLevel[2]._MinHomerunvalueAtSuperHardLevel;
                    m_MaxValue = _DerbyModeLevel[2]._MaxHomerunValueAtSuperHardLevel;
                }
                else if (_HardLevelCount >= _InternalLevelChangeValue[3])
                {
                    m_MinValue = _DerbyModeLevel[2]._MinHomerunvalueAtSuperHardLevelDouble;
                    m_MaxValue = _DerbyModeLevel[2]._MaxHomerunValueAtSuperHardLevelDouble;
                }
                break;
        }
        // Inclusive bounds: round-one slots 0 to 4 and 5 to 9 are rolled, but not slot 10, the
        // scratch slot.
        for (int i = 0; i <= _FirstPoolCount; i++)
        {
            _player[i]._PlayerScore = UnityEngine.Random.Range(m_MinValue, m_MaxValue);
        }
        for (int i = 5; i <= _SecondpoolCount; i++)
        {
            _player[i]._PlayerScore = UnityEngine.Random.Range(m_MinValue, m_MaxValue);
        }
        // With the starting bound 0 only round-two slot 0 is rolled, and AgainValuSet keeps that
        // score unless the human sits there.
        for (int i = 0; i <= _FirstPoolCountForSecondlevel; i++)
        {
            _playerSecondRound[i]._PlayerScore = UnityEngine.Random.Range(m_MinValue,m_MaxValue);
        }
        for (int i = 3; i <= _SecondpoolCountForSecondlevel; i++)
        {

        }
        // Both finalists get an initial roll; FourthModeInit later overwrites slot 0 with the
        // home-run count.
        for (int i = 0; i < 2; i++)
        {
            _playerFourthRound[i]._PlayerScore = UnityEngine.Random.Range(m_MinValue, m_MaxValue);
        }
    }
    /// <summary>
    /// Round-one slot 2 is the human's slot, the one AgainValuSet gives the home-run count.
    /// </summary>
    public void InitPlayerName()
    {
        _player[2]._PlayerName = _PlayerName;
    }

    /// <summary>
    /// Waits half a second, then switches on the ten round-one markers. Values 1 to 4 all do the
    /// same, and any other value does nothing after the wait.
    /// </summary>
    IEnumerator EnableTexture(int pTextureValue)
    {
        yield return new WaitForSeconds(.5f);
        switch (pTextureValue)
        {
            case 1:
                for (int i = 0; i < 10; i++)
                {
                    _player[i]._EnableDisableTexture.SetActive(true);
                }
                break;
            case 2:
                for (int i = 0; i < 10; i++)
                {
                    _player[i]._EnableDisableTexture.SetActive(true);
                }
                break;
            case 3:
                for (int i = 0; i < 10; i++)
                {
                    _player[i]._EnableDisableTexture.SetActive(true);
                }
                break;
            case 4:
                for (int i = 0; i < 10; i++)
                {
                    _player[i]._EnableDisableTexture.SetActive(true);
                }
                break;
        }
    }
}
