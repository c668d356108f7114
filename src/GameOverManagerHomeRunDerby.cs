/*
 * Shows the end-of-game results for the Arcade, Derby and Classic modes, turns the finished
 * round's statistics into coin and ticket rewards, and handles the buttons on that screen. Start
 * does all the scoring work once: it records new bests in PlayerPrefs under mode-specific keys,
 * fills the labels, computes the rewards and passes them to LevelProgressionManager. Once the
 * entry animation ends, the session maxima kept in GameStatesmanager are raised and a one-second
 * timer starts. Button presses reset the shared singletons and load another screen. If a retry was
 * chosen, a full-screen ad request is sent when the exit animation finishes.
 */
#region Using Directives

using UnityEngine;

#endregion

public class GameOverManagerHomeRunDerby : GUIItemsManager
{
	#region Public Variables
	public AudioClip _ButtonClick;
	#endregion
	
	/// <summary>
	/// Time.time taken when the entry animation completed; Update compares against it while
	/// isTimerRunning is true.
	/// </summary>
	private float startTime;
	private bool isTimerRunning = false;
	
	/// <summary>
	/// Arcade-only bonus: 25 coins per golden (special) home run, added to the round's coin total
	/// in Start.
	/// </summary>
	private int mCoinsForGoldenBall;
	/// <summary>
	/// Arcade-only bonus: one ticket per silver home run, added to the round's ticket total in
	/// Start.
	/// </summary>
	private int mTicketsForSilverBall;
	
	[SerializeField] private GUIText _BallTravels = null;
	[SerializeField] private GUIText _HomeRunTotal = null;
	[SerializeField] private GUIText _BestStreak = null;
	[SerializeField] private GUIText _LongestHr = null;
	[SerializeField] private GUIText _TotalScore = null;
	[SerializeField] private GUIText _SpecialHomeRunTotal = null;
	[SerializeField] private GUIText _SpecialSilverHomeRunTotal = null;
	[SerializeField] private GUIText _CoisForSpecialHomeRunTotal = null;
	[SerializeField] private GUIText _TicketsForSpecialSilverHomeRunTotal = null;
	
	[SerializeField] private GUIText _BallTravelsMax = null;
	[SerializeField] private GUIText _HomeRunTotalMax = null;
	[SerializeField] private GUIText _BestStreakMax = null;
	[SerializeField] private GUIText _LongestHrMax = null;
	[SerializeField] private GUIText _TotalScoreMax = null;
	
	float mfHomeRunTotalsBarScale = 512.0f;
	
	float mfHomeRunTotalBarFirstPosition = -0.03125f;
	float mfBestStreakBarScale = 512.0f;
	
	float mfBestStreakBarFirstPosition = -0.05598954f;
	float mfLongestHrBarScale  = 512.0f;
	float mfLongestHrBarFirstPosition  = -0.03125f;
	float mfTotalScoreBarScale  = 512.0f;
	float mfTotalScoreBarFirstPosition  = -0.03125f;
	
	public LevelProgressionManager _LevelProgressionManager;
	
	[SerializeField] private GUIText _TotalCoins = null;
	[SerializeField] private GUIText _TotalTickets = null;
	
	[SerializeField] private GUIText _CoinsForballDistance = null;
	[SerializeField] private GUIText _CoinsForTotalHomeRun = null;
	[SerializeField] private GUIText _CoinsForStreak = null;
	[SerializeField] private GUIText _CoinsForLongestHr = null;
	[SerializeField] private GUIText _CoinsForScore = null;
	[SerializeField] private GUIText _CoinsForTotal = null;
	
	[SerializeField] private GUIText _TicketsTotalText = null;
	/// <summary>
	/// Per-category coin rewards for this round, filled in Start at indices 0 to 4, so the array
	/// assigned in the inspector must hold at least five entries or Start throws.
	/// </summary>
	public int[] _TotalCoinsAtLevel;
	/// <summary>
	/// Running coin total for this round; Start adds to it from its initial zero, so it is only
	/// correct for the single pass Start makes.
	/// </summary>
	private int mTotalCoinAtThislevel;
	/// <summary>
	/// Tickets earned this round: coins divided by 25 plus silver-ball tickets in Arcade, or the
	/// Derby tickets manager's count in Derby.
	/// </summary>
	public int _TicketsTotal;
	
    //mscreen
    public Transform _Screen;
    [SerializeField]
    private Transform mScreenObject;
	
    //MultipleImage
	
    public GameObject _Multiplier;
    private GameObject _GoMultiplier;
	
	//Derbyprefav
	public Transform _DerbyPrefab;
	[SerializeField] private Transform mDerbyObject;
	
	/// <summary>
	/// Set by any of the retry buttons; OnExitAnimationCompleted reads it to decide whether to send
	/// the ad request.
	/// </summary>
	private bool mb_RetryPage=false;	
	/// <summary>
	/// Leaderboard payload: a mode prefix followed by the stored best total score, for example
	/// "1_4500".
	/// </summary>
	string Score;
	
    void Awake( )
    {
		// Sent as soon as the object is created, before Start and before any results are shown;
		// the "3" argument is passed through unchanged.
		ExternalInterfaceHandler.Instance.SendRequest( eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads , "3",null );
    }
	
	void Start()
	{
        // Init comes from the GUIItemsManager base and runs before any label or reward work below.
        Init ();
		ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Activate;
		ExternalInterfaceHandler.Instance.SendRequest( eEXTERNAL_REQ_TYPE.RateApplication , string.Empty , null );
		
		// The continue counters go back to zero so the next round begins without them.
		GameManagerHomeRunDerby.instance._HomeRunContinueValue =0;
		GameManagerHomeRunDerby.instance._MissHomeRunContinueValue=0;
		
		// Looked up by name, so a GameObject called "LevelProgression" with this component must
		// exist in the scene, or the calls below throw.
		_LevelProgressionManager = GameObject.Find ("LevelProgression").GetComponent<LevelProgressionManager>( );
		
        if(GameManagerHomeRunDerby.instance._GameMode != GameManagerHomeRunDerby.GameMode.Derby)
		{
			// Only Derby keeps the "Multipler" object; in every other mode it is destroyed. The
			// retry buttons later create a fresh one under the same name.
			Destroy(GameObject.Find("Multipler"));
		}
		
		// The level's total score is reset to 0 and the level state refreshed before this round's
		// rewards are added later in Start.
		_LevelProgressionManager.UpgrateTotalScoreForLevel( 0 );
		_LevelProgressionManager.UpgrateLevelAllThing();
		
		_BallTravels.text = "" + GameStatesmanager.instance._BallTravelled;
		_BestStreak.text = "" + GameStatesmanager.instance._LongestStrek;
		_LongestHr.text = "" + GameStatesmanager.instance._HighestDistanceHomeRun;
		_TotalScore.text = "" + GameManagerHomeRunDerby.instance._TotalScore;
		
		GameStatesmanager.instance._isrevivetime = true;
		
		
		switch(GameManagerHomeRunDerby.instance._GameMode)
		{
    	case GameManagerHomeRunDerby.GameMode.Arcade:
				// PlayerPrefs.GetInt returns 0 for a missing key, so on a first game any positive
				// value becomes the new best. Each statistic is compared and stored on its own.
				if(PlayerPrefs.GetInt("BallTravelsMax") < GameStatesmanager.instance._BallTravelled)
				{
					PlayerPrefs.SetInt("BallTravelsMax", GameStatesmanager.instance._BallTravelled);
				}
				if(PlayerPrefs.GetInt("BestStreakMax") < GameStatesmanager.instance._LongestStrek)
				{
					PlayerPrefs.SetInt("BestStreakMax", GameStatesmanager.instance._LongestStrek);
				}
				if(PlayerPrefs.GetInt("LongestHrMax") < GameStatesmanager.instance._HighestDistanceHomeRun)
				{
					PlayerPrefs.SetInt("LongestHrMax", GameStatesmanager.instance._HighestDistanceHomeRun);
				}
				if(PlayerPrefs.GetInt("TotalScoreMax") < GameManagerHomeRunDerby.instance._TotalScore)
				{
					PlayerPrefs.SetInt("TotalScoreMax", GameManagerHomeRunDerby.instance._TotalScore);
				}
				
				_BallTravelsMax.text = "" + PlayerPrefs.GetInt("BallTravelsMax");
				_BestStreakMax.text = "" + PlayerPrefs.GetInt("BestStreakMax");
				_LongestHrMax.text = "" + PlayerPrefs.GetInt("LongestHrMax");
				_TotalScoreMax.text = "" + PlayerPrefs.GetInt("TotalScoreMax");
		
				// The Arcade leaderboard takes the stored best, not this round's score, so a
				// weaker round sends the old record again.
				Score = "1_" + PlayerPrefs.GetInt("TotalScoreMax") + string.Empty;
				ExternalInterfaceHandler.Instance.SendRequest( eEXTERNAL_REQ_TYPE.Send_Score , Score , SignInCallBack );
				break;
    	
		case GameManagerHomeRunDerby.GameMode.Derby:
				// Derby keeps its bests under keys ending in "Derby" so they never mix with the
				// Arcade or Classic records. This branch sends no leaderboard score.
				if(PlayerPrefs.GetInt("BallTravelsMaxDerby") < GameStatesmanager.instance._BallTravelled)
				{
					PlayerPrefs.SetInt("BallTravelsMaxDerby", GameStatesmanager.instance._BallTravelled);
				}
				if(PlayerPrefs.GetInt("BestStreakMaxDerby") < GameStatesmanager.instance._LongestStrek)
				{
					PlayerPrefs.SetInt("BestStreakMaxDerby", GameStatesmanager.instance._LongestStrek);
				}
				if(PlayerPrefs.GetInt("LongestHrMaxDerby") < GameStatesmanager.instance._HighestDistanceHomeRun)
				{
					PlayerPrefs.SetInt("LongestHrMaxDerby", GameStatesmanager.instance._HighestDistanceHomeRun);
				}
				if(PlayerPrefs.GetInt("TotalScoreMaxDerby") < GameManagerHomeRunDerby.instance._TotalScore)
				{
					PlayerPrefs.SetInt("TotalScoreMaxDerby", GameManagerHomeRunDerby.instance._TotalScore);
				}
				
				_BallTravelsMax.text = "" + PlayerPrefs.GetInt("BallTravelsMaxDerby");
				_BestStreakMax.text = "" + PlayerPrefs.GetInt("BestStreakMaxDerby");
				_LongestHrMax.text = "" + PlayerPrefs.GetInt("LongestHrMaxDerby");
				_TotalScoreMax.text = "" + PlayerPrefs.GetInt("TotalScoreMaxDerby");
				break;
			
    	case GameManagerHomeRunDerby.GameMode.Classic:
				// Classic uses keys ending in "Classic" and, below, sends its best with the "2_"
				// prefix.
				if(PlayerPrefs.GetInt("BallTravelsMaxClassic") < GameStatesmanager.instance._BallTravelled)
				{
					PlayerPrefs.SetInt("BallTravelsMaxClassic", GameStatesmanager.instance._BallTravelled);
				}
				if(PlayerPrefs.GetInt("BestStreakMaxClassic") < GameStatesmanager.instance._LongestStrek)
				{
					PlayerPrefs.SetInt("BestStreakMaxClassic", GameStatesmanager.instance._LongestStrek);
				}
				if(PlayerPrefs.GetInt("LongestHrMaxClassic") < GameStatesmanager.instance._HighestDistanceHomeRun)
				{
					PlayerPrefs.SetInt("LongestHrMaxClassic", GameStatesmanager.instance._HighestDistanceHomeRun);
				}
				if(PlayerPrefs.GetInt("TotalScoreMaxClassic") < GameManagerHomeRunDerby.instance._TotalScore)
				{
					PlayerPrefs.SetInt("TotalScoreMaxClassic", GameManagerHomeRunDerby.instance._TotalScore);
				}
				
				_BallTravelsMax.text = "" + PlayerPrefs.GetInt("BallTravelsMaxClassic");
				_BestStreakMax.text = "" + PlayerPrefs.GetInt("BestStreakMaxClassic");
				_LongestHrMax.text = "" + PlayerPrefs.GetInt("LongestHrMaxClassic");
				_TotalScoreMax.text = "" + PlayerPrefs.GetInt("TotalScoreMaxClassic");
				
				Score = "2_" + PlayerPrefs.GetInt("TotalScoreMaxClassic") + string.Empty;
				ExternalInterfaceHandler.Instance.SendRequest( eEXTERNAL_REQ_TYPE.Send_Score , Score , SignInCallBack );
			break;
		}
		
		// Coin formulas use integer division, so remainders are dropped. Example: 2350 travelled
		// gives 23, 7 home runs give 14, a streak of 3 gives 15, and a 460 longest home run gives
		// 23.
		_TotalCoinsAtLevel[0] = GameStatesmanager.instance._BallTravelled / 100;
		_TotalCoinsAtLevel[1] = GameStatesmanager.instance._HomeRunCount * 2;
		_TotalCoinsAtLevel[2] = GameStatesmanager.instance._LongestStrek * 5;
		_TotalCoinsAtLevel[3] = GameStatesmanager.instance._HighestDistanceHomeRun / 20;
		// Index 4 is shown in the score-coins label but stays out of the total, because the loop
		// below sums only indices 0 to 3.
		_TotalCoinsAtLevel[4] = 0;
		// With the example above, the total is 23 + 14 + 15 + 23 = 75 coins.
		for(int i = 0;i < 4;i++)
		{
			mTotalCoinAtThislevel +=  _TotalCoinsAtLevel[i];
		}
		
		// One ticket per 25 coins, truncated: 75 coins give 3 tickets, and 24 coins give none.
		_TicketsTotal = mTotalCoinAtThislevel / 25;
		
		
		_CoinsForballDistance.text =    "" + _TotalCoinsAtLevel[0];
		_CoinsForTotalHomeRun.text =    "" + _TotalCoinsAtLevel[1];
		_CoinsForStreak.text 	   =    "" + _TotalCoinsAtLevel[2];
		_CoinsForLongestHr.text    =    "" + _TotalCoinsAtLevel[3];
		_CoinsForScore.text        =    "" + _TotalCoinsAtLevel[4];
		
		switch(GameManagerHomeRunDerby.instance._GameMode)
		{
    	case GameManagerHomeRunDerby.GameMode.Arcade:
				// Arcade counts every home run from _HomeRunCount, unlike Derby, which uses the
				// Derby total further down.
				_HomeRunTotal.text = "" + GameStatesmanager.instance._HomeRunCount;
				
				
				if(PlayerPrefs.GetInt("HomeRunTotalMax") < GameStatesmanager.instance._HomeRunCount)
				{
					PlayerPrefs.SetInt("HomeRunTotalMax", GameStatesmanager.instance._HomeRunCount);
				}
				_HomeRunTotalMax.text = "" + PlayerPrefs.GetInt("HomeRunTotalMax");
				
				_SpecialHomeRunTotal.text = "" + GameStatesmanager.instance._SpecialHomeRunCount;
				_SpecialSilverHomeRunTotal.text = "" + GameStatesmanager.instance._SilverHomeRunCount;
				
				// Taken before the ticket total is updated, so the silver count is shown on its
				// own and also added to _TicketsTotal.
				mTicketsForSilverBall = GameStatesmanager.instance._SilverHomeRunCount;
				// A golden home run pays 25 coins, the coins of one ticket, as a silver one pays a ticket.
				mCoinsForGoldenBall = GameStatesmanager.instance._SpecialHomeRunCount * 25;
				
				_CoisForSpecialHomeRunTotal.text = "" + mCoinsForGoldenBall;
				_TicketsForSpecialSilverHomeRunTotal.text = "" + mTicketsForSilverBall;
			
				// Golden-ball coins are added only after the per-category labels are set, so they
				// appear in the total but not in any category. Example: 75 + 2 × 25 = 125 coins; 3
				// tickets + 1 silver = 4.
				mTotalCoinAtThislevel = mTotalCoinAtThislevel +  mCoinsForGoldenBall;
				_TicketsTotal =  _TicketsTotal + mTicketsForSilverBall;
			
				// The final coin and ticket totals and the round's score are passed on here, after
				// all bonuses have been added.
				LevelProgressionManager.instance.UpgrateCoins( mTotalCoinAtThislevel );
				LevelProgressionManager.instance.UpgrateTickets( _TicketsTotal );
				LevelProgressionManager.instance.UpgrateTotalScoreForLevel( GameManagerHomeRunDerby.instance._TotalScore );
				
				_CoinsForTotal.text = "" + mTotalCoinAtThislevel;
				_TicketsTotalText.text = "" + _TicketsTotal;
				
    			break; 
			

    	case GameManagerHomeRunDerby.GameMode.Classic:
				
				_HomeRunTotal.text = "" + GameStatesmanager.instance._HomeRunCount;
				
				
				// Classic stores its home-run best under "_MaximumHomeRunClassic", a key with a
				// different pattern from the other two modes.
				if(PlayerPrefs.GetInt("_MaximumHomeRunClassic") < GameStatesmanager.instance._HomeRunCount)
				{
					PlayerPrefs.SetInt("_MaximumHomeRunClassic", GameStatesmanager.instance._HomeRunCount);
				}
				
				_HomeRunTotalMax.text = "" + PlayerPrefs.GetInt("_MaximumHomeRunClassic");
			
			
				// Classic adds no ball bonuses, so the formula totals from above are passed on
				// unchanged.
				LevelProgressionManager.instance.UpgrateCoins( mTotalCoinAtThislevel );
				LevelProgressionManager.instance.UpgrateTickets( _TicketsTotal );
				LevelProgressionManager.instance.UpgrateTotalScoreForLevel( GameManagerHomeRunDerby.instance._TotalScore );
				
				_CoinsForTotal.text = "" + mTotalCoinAtThislevel;
				_TicketsTotalText.text = "" + _TicketsTotal;
				
				break;
			

    	case GameManagerHomeRunDerby.GameMode.Derby:
				
				// Derby shows its own home-run total rather than _HomeRunCount.
				_HomeRunTotal.text = "" + GameStatesmanager.instance._TotalHomeRunCountForDerbyMode;
				
				
				if(PlayerPrefs.GetInt("HomeRunTotalMaxDerby") < GameStatesmanager.instance._TotalHomeRunCountForDerbyMode)
				{
					PlayerPrefs.SetInt("HomeRunTotalMaxDerby", GameStatesmanager.instance._TotalHomeRunCountForDerbyMode);
				}
				
				_HomeRunTotalMax.text = "" + PlayerPrefs.GetInt("HomeRunTotalMaxDerby");
				LevelProgressionManager.instance.UpgrateCoins( mTotalCoinAtThislevel );
				
				// In Derby the ticket reward is replaced by the tickets won this round, dropping
				// the coins / 25 value. The counter is then cleared so the same tickets are not
				// paid again after the next round.
				_TicketsTotal = DerbyModeTicketsManager.m_Instance._WonTicketsAtPresentRound;
				DerbyModeTicketsManager.m_Instance._WonTicketsAtPresentRound = 0;
			
				LevelProgressionManager.instance.UpgrateTickets( _TicketsTotal );
				LevelProgressionManager.instance.UpgrateTotalScoreForLevel( GameManagerHomeRunDerby.instance._TotalScore );
				
				_CoinsForTotal.text = "" + mTotalCoinAtThislevel;
				_TicketsTotalText.text = "" + _TicketsTotal;
				break;
		}
		
		// Refreshed after the mode-specific coin and ticket updates, so the totals read next
		// include this round.
		LevelProgressionManager.instance.UpgrateLevelAllThing();
		
		// Read from the instance found by name in Start, after the rewards have been applied
		// through LevelProgressionManager.instance.
		_TotalCoins.text =  "" + _LevelProgressionManager._TotalCoin;
		_TotalTickets.text =  "" + _LevelProgressionManager._TotalTickets;
	}

	/// <summary>
	/// Runs once the screen has finished animating in: it starts the one-second timer that Update
	/// watches, enables the gameplay cameras and updates the session maxima.
	/// </summary>
	public override void OnEntryAnimationCompleted( )
	{
		isTimerRunning = true;
		startTime = Time.time;
		CameraEnableDisableHomeRunDerby.instance.CameraEnableDisableGamePlay( true );
		SetMaxLimit();
	}

	public override void OnSelectedEvent( GUIItem item )
	{
		// Clicks are ignored until the manager is Settled, so no button acts while the screen is
		// still animating. The click sound plays for every item after that.
		if( meState == eGUI_ITEMS_MANAGER_STATE.Settled )
		{
			SoundManagerHomeRunDerby.instance.SfxSwitch();
			if( item.name == "Exit")
			{
				// Exit reloads the scene that is already loaded instead of moving on to another
				// one.
				Application.LoadLevel( Application.loadedLevel );
			}
			
			if( item.name == "PlayAgain")  // Play again
			{
				// Play Again clears the ball counters and the round statistics one by one before
				// CountDown3 loads, so the next round starts from zero. _LongestStrekTemp is
				// cleared along with the streak.
				GameStatesmanager.instance._SpecialHomeRunCount = 0;
				GameStatesmanager.instance._SilverHomeRunCount = 0;
				BallGenerationHomeRunDerby.instance._BallTypeWithTime = BallGenerationHomeRunDerby.BallType.Normal;
				
				CameraEnableDisableHomeRunDerby.instance.CameraEnableDisableGamePlay( false );
				GameStatesmanager.instance.Init( false );
				ScoringHomeRunDerby.instance._Score = 0;
				GameStatesmanager.instance._HomeRunCount = 0;
				GameStatesmanager.instance._HighestDistanceHomeRun = 0;
				GameStatesmanager.instance._TotalTieCount = 0;
				GameStatesmanager.instance._BallTravelled = 0;
				GameStatesmanager.instance._LongestStrek = 0;
				GameStatesmanager.instance._LongestStrekTemp = 0;
				TimeManagement.instance._TotalTime = 0;
				GameManagerHomeRunDerby.instance._ExtraHomeRunTime = 0;
				_screenManager.LoadScreen( "CountDown3" );
				CameraEnableDisableHomeRunDerby.instance.CameraEnableDisableGamePlay( false );
				PlayerWalkHomeRunDerby.instance._walk = PlayerWalkHomeRunDerby.Walk.WalkEnable;
				
				AnimationHandlerHomeRunDerby.instance.BatterWalkAnimation();
				// The three music calls run in this order: off first, then on, then on with the
				// second flag set.
				GameManagerHomeRunDerby.instance.BgMusicOnOff( false, false );
				GameManagerHomeRunDerby.instance.BgMusicOnOff( true, false );
				GameManagerHomeRunDerby.instance.BgMusicOnOff( true, true );
				GameManagerHomeRunDerby.instance._ExtraPitcherGoodSadFeel = GameManagerHomeRunDerby.ExtraPitcherGoodSadFeel.None;	
			
				
				// A new multiplier object is created and renamed to "Multipler", the name Start
				// searches for when it destroys it outside Derby.
				_GoMultiplier = Instantiate(_Multiplier);
				_GoMultiplier.name = "Multipler";
				mb_RetryPage = true;
				
				
	      }
		
	      if( item.name == "TryAgain") // try again
		  {
				// Try Again returns to the main page and the level-select screen and closes the
				// background screen manager. The objects "ScreenManagerSecondery" and
				// "ScreenManagerBg(Clone)" must exist, or the lookups throw.
				GameStatesmanager.instance.Init(false);
				GameStatesmanager.instance._RetryfromDerby = true;
				
				GameHandler.Instance._MainScreenManager.LoadScreen("MainPageHomeRunDerby");	
				GameObject.Find("ScreenManagerSecondery").GetComponent<ScreenManager>().LoadScreen("LevelSelect");
				GameObject.Find("ScreenManagerBg(Clone)").GetComponent<ScreenManager>().closeScreenManager( );
			
			
				// The old Derby level object is destroyed and replaced with a fresh instance under
				// the same name, so later lookups by "DerbyLevelMode" find the new one.
				Destroy(GameObject.Find("DerbyLevelMode") );
		
				mDerbyObject = Instantiate(_DerbyPrefab);
				mDerbyObject.name = "DerbyLevelMode";
			
				GameStatesmanager.instance.ResrtAllvalueForNextDerbyMode();
				GameManagerHomeRunDerby.instance._ExtraPitcherGoodSadFeel = GameManagerHomeRunDerby.ExtraPitcherGoodSadFeel.None;
				mb_RetryPage = true;
		  }
			
		  if( item.name == "Tryagainclassicmode") // try again call for Classic mode
		  {
				// The Classic retry resets less than Play Again: it clears the streak, score, outs
				// and whatever Init and ResrtAllvalueForNextDerbyMode reset, but not the counters
				// that Play Again sets to zero.
				BallGenerationHomeRunDerby.instance._BallTypeWithTime = BallGenerationHomeRunDerby.BallType.Normal;
				CameraEnableDisableHomeRunDerby.instance.CameraEnableDisableGamePlay( false );
				GameStatesmanager.instance.Init( false );
				AnimationHandlerHomeRunDerby.instance.BatterWalkAnimation();
				GameStatesmanager.instance._LongestStrek = 0;
				ScoringHomeRunDerby.instance._Score = 0;
				_screenManager.LoadScreen( "CountDown3" );
				CameraEnableDisableHomeRunDerby.instance.CameraEnableDisableGamePlay( false );
				PlayerWalkHomeRunDerby.instance._walk = PlayerWalkHomeRunDerby.Walk.WalkEnable;
				
				AnimationHandlerHomeRunDerby.instance.BatterWalkAnimation();
				GameManagerHomeRunDerby.instance.BgMusicOnOff( false, false );
				GameManagerHomeRunDerby.instance.BgMusicOnOff( true, false );
				GameManagerHomeRunDerby.instance.BgMusicOnOff( true, true );
				GameManagerHomeRunDerby.instance._ExtraPitcherGoodSadFeel = GameManagerHomeRunDerby.ExtraPitcherGoodSadFeel.None;	
			
				GameStatesmanager.instance.ResrtAllvalueForNextDerbyMode();
				
				ScoringHomeRunDerby.instance._Outs = 0;
				
				_GoMultiplier = Instantiate(_Multiplier);
				_GoMultiplier.name = "Multipler";
				mb_RetryPage = true;
	      }
		else if( item.name == "Achievement" )
		{
			ExternalInterfaceHandler.Instance.SendRequest( eEXTERNAL_REQ_TYPE.Show_Achievement , string.Empty , SignInCallBack );
			
		}
		else if( item.name == "LeaderBoard" )
		{
			// The "1" argument is passed through unchanged, the same value the Arcade score prefix
			// uses.
			ExternalInterfaceHandler.Instance.SendRequest( eEXTERNAL_REQ_TYPE.Show_Score , "1" , SignInCallBack );
			
		}  
		}
	}
	
	/// <summary>
	/// Empty callback passed to the external requests, so their replies are ignored.
	/// </summary>
	void SignInCallBack(eEXTERNAL_REQ_TYPE pReqType , string pData , string pStatus )
	{

	}
	
	void Update()
	{
		if(isTimerRunning)
		{
			// GameFinished runs once, one second after the entry animation; clearing the flag
			// stops it from running again.
			if(Time.time - startTime > 1.0f)
			{
				GameFinished();
				isTimerRunning = false;
			}
		}
		if( Input.GetKeyDown( KeyCode.Escape ) )
		{
			// The back key loads scene index 0, but only when the screen is settled and
			// interaction is enabled.
			if( meState == eGUI_ITEMS_MANAGER_STATE.Settled  && !mbItemManagerInteractionDisabled )
			{
				Application.LoadLevel( 0 );
			}
		}
	}
	
	void GameFinished()
	{
	}
	
	void AtGameOverCoins()
    {
    }
	
	/// <summary>
	/// Raises the session maxima held in GameStatesmanager, which are separate from the PlayerPrefs
	/// bests written in Start. Each statistic is replaced only when it is strictly greater, so
	/// equal values leave the record as it is.
	/// </summary>
	private void SetMaxLimit()
	{
		switch(GameManagerHomeRunDerby.instance._GameMode)
		{
    	case GameManagerHomeRunDerby.GameMode.Arcade:
				if(GameStatesmanager.instance._BallTravelled > GameStatesmanager.instance._MaximumBallTravelled)
				{
					GameStatesmanager.instance._MaximumBallTravelled = GameStatesmanager.instance._BallTravelled;				
				}
				
				if(GameStatesmanager.instance._HomeRunCount > GameStatesmanager.instance._MaximumHomeRun)
				{
					GameStatesmanager.instance._MaximumHomeRun = GameStatesmanager.instance._HomeRunCount;				
				}
				
				if(GameStatesmanager.instance._LongestStrek > GameStatesmanager.instance._MaximumLongestStrek)
				{
					GameStatesmanager.instance._MaximumLongestStrek = GameStatesmanager.instance._LongestStrek;				
				}
				
				if(GameStatesmanager.instance._HighestDistanceHomeRun > GameStatesmanager.instance._MaximumLongestHr)
				{
					GameStatesmanager.instance._MaximumLongestHr = GameStatesmanager.instance._HighestDistanceHomeRun;				
				}
				
				if(GameManagerHomeRunDerby.instance._TotalScore > GameStatesmanager.instance._MaximumScore)
				{
					GameStatesmanager.instance._MaximumScore = GameManagerHomeRunDerby.instance._TotalScore;				
				}
    			break;
    	case GameManagerHomeRunDerby.GameMode.Derby:
				if(GameStatesmanager.instance._BallTravelled > GameStatesmanager.instance._MaximumBallTravelledDerby)
				{
					GameStatesmanager.instance._MaximumBallTravelledDerby = GameStatesmanager.instance._BallTravelled;				
				}
				
				// Derby compares its own home-run total, matching the value shown in Start.
				if(GameStatesmanager.instance._TotalHomeRunCountForDerbyMode > GameStatesmanager.instance._MaximumHomeRunDerby)
				{
					GameStatesmanager.instance._MaximumHomeRunDerby = GameStatesmanager.instance._TotalHomeRunCountForDerbyMode;				
				}
				
				if(GameStatesmanager.instance._LongestStrek > GameStatesmanager.instance._MaximumLongestStrekDerby)
				{
					GameStatesmanager.instance._MaximumLongestStrekDerby = GameStatesmanager.instance._LongestStrek;				
				}
				
				if(GameStatesmanager.instance._HighestDistanceHomeRun > GameStatesmanager.instance._MaximumLongestHrDerby)
				{
					GameStatesmanager.instance._MaximumLongestHrDerby = GameStatesmanager.instance._HighestDistanceHomeRun;				
				}
				
				if(GameManagerHomeRunDerby.instance._TotalScore > GameStatesmanager.instance._MaximumScoreDerby)
				{
					GameStatesmanager.instance._MaximumScoreDerby = GameManagerHomeRunDerby.instance._TotalScore;				
				}
    			break;
			
    	// The Classic branch has no home-run check; that best is kept only through the PlayerPrefs
    	// key in Start.
    	case GameManagerHomeRunDerby.GameMode.Classic:
				if(GameStatesmanager.instance._BallTravelled > GameStatesmanager.instance._MaximumBallTravelledClassic)
				{
					GameStatesmanager.instance._MaximumBallTravelledClassic = GameStatesmanager.instance._BallTravelled;				
				}
				if(GameStatesmanager.instance._LongestStrek > GameStatesmanager.instance._MaximumLongestStrekClassic)
				{
					GameStatesmanager.instance._MaximumLongestStrekClassic = GameStatesmanager.instance._LongestStrek;				
				}
				
				if(GameStatesmanager.instance._HighestDistanceHomeRun > GameStatesmanager.instance._MaximumLongestHrClassic)
				{
					GameStatesmanager.instance._MaximumLongestHrClassic = GameStatesmanager.instance._HighestDistanceHomeRun;				
				}
				
				if(GameManagerHomeRunDerby.instance._TotalScore > GameStatesmanager.instance._MaximumScoreClassic)
				{
					GameStatesmanager.instance._MaximumScoreClassic = GameManagerHomeRunDerby.instance._TotalScore;				
				}
    			break;
		}
	}	
	
	public override void OnExitAnimationCompleted()
    {
		// The ad request goes out only after a retry button was pressed. Leaving through Exit or
		// the back key sends none.
		if(mb_RetryPage)
		{
			ExternalInterfaceHandler.Instance.SendRequest( eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads , "2",null );
		}
        // Cleared every time the screen finishes animating out, whichever button was used.
        GameStatesmanager.instance._isRevive = false;
    }	
}
