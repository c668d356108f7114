/*
 * Runs the in-game HUD and the end of a round. Awake sizes a time bar from mfRestrictedTime. Start
 * looks up the Scoring object, records the starting play time and registers with
 * GameManagerHomeRunDerby.instance.Init. Each Update mirrors pause requests and refreshes home
 * run, distance, out and score text on a short interval; in Arcade it also derives the remaining
 * seconds for the clock and bar. GameOver runs once per round: when the tie count reaches 3 in
 * TieBreaker, when Arcade time runs out, or when outs reach the allowed count.
 */
using UnityEngine;

/// <summary>
/// Marked serializable so its fields can be edited in the Inspector inside another component.
/// </summary>
[System.Serializable]
public class TimeAboutToOverSound
{
	public int _TimeToOverCondition;
	public float _Time;
	public float _TimeInterval;
}
public class GameLevelManagerHomeRunDerby : MonoBehaviour {
	
	
	public enum GameMode
	{
		Arcade,
		Derby,
		classic,
		TieBreaker
	};
	public Transform _TextureBg;
	public Transform _TextureTop;
	public Transform _TextureBlack;
	
	
	private float mfStartingScale;
	private float mfRatio;
	private float mfStartingPosition;
	
	public ScoringHomeRunDerby _Scoring;
	public GameObject _PitchObject;
	public GUIText _TotalTimeRest;
	
	private float mfStartGamePlayTime;
	private bool mbGameOver;
	
	
	public Transform _TimerTextureTop;
	public Transform _TimerTextureBlack;
	
	private float mfTimerStartingScale;
	private float mfTimerRatio;
	private float mfTimerStartingPosition;
	
	public GUIText _TotalScore;
	
	public float _TotalFinalScore = 10000.0f;
	public float _ScoreAtThatTime = 100.0f;
	public float _Multipliyer = 1.0f;
	
	public float _GamePlayTime ;
	public int mfRestrictedTime;
	
	public float _AlphaValue;
	public Renderer _FrontTexture;
	
	private float mfRemainingSeconds;
	private int miSecond;
	private string Minute;
	private string Second;
	
	public int _gameOverCount = 7;
	
	public AudioClip _TimeToOverSound;	
	
	public int[] _TimeToOverCondition;
	
	private int miWarningStage;
	
	public GUITexture[] _StarImage;
	public GUIText _MultipliyerText;
	public float _Out;
	public GUIText _OutText;
	public GUIText _Score;
	
	public GameObject _GoOut;
	
	public GameObject _TotalOut;
	public GameObject _LastChanceText;
	
	public GameMode _GameMode;
	
	public Transform _TimeBar;
	
	private float mfTimeBarmaxScale;
	private float mfTimeBarFirstPosition;
	
	public GUIText _HomeRunText;
	
	public GUIText _HighestDistanceText;
	
	public int _BallEfectTime = 20;

	private float mf_TimeForUpdateValueTime;
	[SerializeField] private float mf_TimeForUpdateValueTimeInterval = 0.1f;
	
	private Vector3 mv_LevelBarPosition;
	private Vector3 mv_LevelBarScale;
	
	void Awake() 
	{
		mfTimeBarmaxScale = _TimeBar.localScale.x;
		mfTimeBarFirstPosition = _TimeBar.position.x;
		
		// At its starting scale the bar stands for 90 seconds. It shrinks to mfRestrictedTime/90
		// of that and moves left by half the width lost: with scale 2 and 45 seconds, the new
		// scale is 1 and the shift is 2*90/180 - 2*45/180 = 0.5.
		float mfDestinationX = mfTimeBarFirstPosition - ((((90.0f * mfTimeBarmaxScale) / 180.0f) - ((mfRestrictedTime * mfTimeBarmaxScale) / 180.0f)));
		// MoveTowards limits each step to 1000 units per second of frame time.
		mv_LevelBarPosition.Set(Mathf.MoveTowards(_TimeBar.position.x, mfDestinationX, 1000.0f * Time.deltaTime), _TimeBar.position.y, _TimeBar.position.z);
		
		float mfDestinationScaleX = (mfRestrictedTime * mfTimeBarmaxScale) / 90.0f;
		mv_LevelBarScale.Set(Mathf.MoveTowards(_TimeBar.localScale.x, mfDestinationScaleX, 1000.0f * Time.deltaTime), _TimeBar.localScale.y, _TimeBar.localScale.z);
		
		_TimeBar.localScale = mv_LevelBarScale;
		_TimeBar.position = mv_LevelBarPosition;
		
		// Hands the computed size and place to MenuItemEntryAnim as its end state.
		_TimeBar.gameObject.GetComponent<MenuItemEntryAnim>()._EndScale = _TimeBar.localScale;
		_TimeBar.gameObject.GetComponent<MenuItemEntryAnim>()._EndPos = _TimeBar.position;
	}
		
	void Start ()
	{
		
		if(GameManagerHomeRunDerby.instance._GameMode == GameManagerHomeRunDerby.GameMode.Classic)
		{
			_LastChanceText.SetActive(false);
		}
		
		// A revive in Classic shows the last-chance text again and hides both out displays.
		if(GameManagerHomeRunDerby.instance._GameMode == GameManagerHomeRunDerby.GameMode.Classic && GameStatesmanager.instance._isRevive)
		{	
			Checkrevivecondition();		
		}
		
		_Scoring = GameObject.Find("Scoring").GetComponent<ScoringHomeRunDerby>();
		mfStartGamePlayTime = _GamePlayTime;
		
		// Gives the manager this object's name so it can find this component.
		GameManagerHomeRunDerby.instance.Init(this.transform.name);
		
		mf_TimeForUpdateValueTime = Time.time;

	}
	
	private void Checkrevivecondition()
	{
		if(GameStatesmanager.instance._isRevive)
		{
			_LastChanceText.SetActive(true);
			_GoOut.SetActive(false);
			_TotalOut.SetActive(false);
			_LastChanceText.SetActive(true);
		}
	}
	void Update () 
	{
		
		// A pop-up count of 1 unpauses and 2 pauses, on every frame the count stays there.
		if(GameStatesmanager.instance._Whoospopupcount == 1)
		{
			gameObject.GetComponent<GamePlayGUIItemsManagerHomeRunDerby>().SwitchPauseoff();
		}
		else if(GameStatesmanager.instance._Whoospopupcount == 2)
		{
			gameObject.GetComponent<GamePlayGUIItemsManagerHomeRunDerby>().SwitchPauseOn();
		}
		
		if(this._GameMode == GameMode.TieBreaker)
		{
			// The mbGameOver flag keeps GameOver from running more than once.
			if(mbGameOver == false && GameStatesmanager.instance._TotalTieCount == 3)
			{
				GameOver();
			}
		}
		else
		{
			
			
			
			
			// Text fields refresh at most once per interval, 0.1 seconds by default, not every
			// frame.
			if (Time.time - mf_TimeForUpdateValueTime > mf_TimeForUpdateValueTimeInterval)
			{
				mf_TimeForUpdateValueTime = Time.time;
				_HomeRunText.text = GameStatesmanager.instance._HomeRunCount.ToString();
				_HighestDistanceText.text = GameStatesmanager.instance._HighestDistanceHomeRun.ToString();
				_OutText.text = _Scoring._Outs.ToString();
				_Score.text = _ScoreAtThatTime.ToString();
				
			}
			if (GameManagerHomeRunDerby.instance._TimeRunning == GameManagerHomeRunDerby.TimeRunning.Running)
			{
				
				if(this._GameMode == GameMode.Arcade)
				{
					// Takes the play time from TimeManagement while the clock runs.
					_GamePlayTime = TimeManagement.instance._TotalTime;
					
					
					float mfDestinationX = mfTimeBarFirstPosition - ((((90.0f * mfTimeBarmaxScale) / 180.0f) - ((mfRestrictedTime * mfTimeBarmaxScale) / 180.0f)));
					mv_LevelBarPosition.Set(Mathf.MoveTowards(_TimeBar.position.x, mfDestinationX, 1000.0f * Time.deltaTime), _TimeBar.position.y, _TimeBar.position.z);
					
					float mfDestinationScaleX = (mfRestrictedTime * mfTimeBarmaxScale) / 90.0f;
					mv_LevelBarScale.Set(Mathf.MoveTowards(_TimeBar.localScale.x, mfDestinationScaleX, 1000.0f * Time.deltaTime), _TimeBar.localScale.y, _TimeBar.localScale.z);
					
					_TimeBar.localScale = mv_LevelBarScale;
					_TimeBar.position = mv_LevelBarPosition;
				}
			}
			
			_ScoreAtThatTime = _Scoring._Score;
			
			mfRatio = _ScoreAtThatTime/_TotalFinalScore;
		
			if(this._GameMode == GameMode.Arcade || this._GameMode == GameMode.TieBreaker)
			{
				// Elapsed time is _GamePlayTime minus mfStartGamePlayTime, the value captured in Start.
				mfTimerRatio = (_GamePlayTime-mfStartGamePlayTime)/GameStatesmanager.instance._Gametime;
			}
			
			
			if(this._GameMode == GameMode.Arcade)
			{
				// Example: a 90 second game with 30 seconds elapsed and 5 bonus seconds leaves 65,
				// shown as 1:05.
				mfRemainingSeconds = (GameStatesmanager.instance._Gametime - (_GamePlayTime-mfStartGamePlayTime)) + GameManagerHomeRunDerby.instance._ExtraHomeRunTime;
				
				// A negative remainder leaves mfRestrictedTime at its last value, so the clock and
				// bar do not go below zero.
				if(mfRemainingSeconds >= 0)
				{
					mfRestrictedTime = (int)mfRemainingSeconds;
				}
				
				Minute =(mfRestrictedTime/60).ToString();
				miSecond = mfRestrictedTime%60;
				// Seconds under 10 get a leading zero, so 5 becomes "05".
				if(miSecond>9)
				{
					Second =((miSecond)%60).ToString();
				}
				else
				{
					Second = "0"+((miSecond)%60).ToString();
				}
					
				_TotalTimeRest.text = Minute +":" +Second;
				
				_AlphaValue = 1.0f - mfRemainingSeconds/GameStatesmanager.instance._Gametime;
			}	
			
			_TotalScore.text = _ScoreAtThatTime.ToString();
			
			if(GameManagerHomeRunDerby.instance._GameMode == GameManagerHomeRunDerby.GameMode.Arcade)
			{
				// Below _BallEfectTime seconds left, 20 by default, pitches switch to the effect
				// ball.
				if(mfRemainingSeconds < _BallEfectTime)
				{
					BallGenerationHomeRunDerby.instance._BallTypeWithTime = BallGenerationHomeRunDerby.BallType.EffectBall;
				}
				
				// Arcade also waits for the manager to reach GameOverState, so time alone does not
				// end the round.
				if(mbGameOver == false && mfRemainingSeconds <= 0 && GameManagerHomeRunDerby.instance._GameOverTime == GameManagerHomeRunDerby.GameOverTime.GameOverState)
				{
					GameOver();
				}
			}
			else if(mbGameOver == false && _Scoring._Outs == GameStatesmanager.instance._GameoverCount)
			{
				GameOver();
			}
		}
	}
	
	void GameOver()
	{
		// The float score is truncated, so 1234.7 is stored as 1234.
		GameManagerHomeRunDerby.instance._TotalScore = (int)_ScoreAtThatTime;
		
		gameObject.GetComponent<GamePlayGUIItemsManagerHomeRunDerby>().GameOver();
		
		// Latching here stops Update from calling GameOver again.
		mbGameOver = true;
		EventManagerHomeRunDerby.instance.GameOverTrigger();
		GameManagerHomeRunDerby.instance._gameState = GameManagerHomeRunDerby.GameState.GameOver;
		
		
		GameManagerHomeRunDerby.instance.DisableSound();
		// Removes the spawned organ sound, found by its clone name.
		Destroy(GameObject.Find("BaseBallOrganSoundHomeRunDerby(Clone)"));
	}
}
