/*
 * A revive screen shown when a timed home-run derby run ends. It shows the current and best
 * scores, counts down ten seconds, and offers a revive for 200 coins or for a watched video ad. A
 * revive sets GameStatesmanager._isRevive, loads "CountDown3", sets TimeManagement._TotalTime to
 * 59 and clears _ExtraHomeRunTime. A timeout with no revive and no pending ad loads
 * "GameOverHomeRunDerby". ShowVideoAds handles the later ad result through the same flags the
 * countdown reads.
 */
using UnityEngine;

public class AddExtratime : GUIItemsManager
{
	public GUIText _CurrentScore;
	public GUIText _BestScore;
	
	
	
	public LevelProgressionManager _LevelProgressionManager;
	/// <summary>
	/// Variable use for conut down
	/// </summary>
	public GUIText _Countdowntext;
	float savedBestScore;
	
	float secondsElapsed;
	
	void Start()
	{
		Init();
		
		// Custom build types hide the video-ad button.
		if(ExternalInterfaceHandler.Instance.BuildType == eEXTERNAL_Build_Type.Custom || ExternalInterfaceHandler.Instance.BuildType == eEXTERNAL_Build_Type.CustomWithQuit)
		{
			_GoVideoAds.SetActive(false);
		}
		
		
		SetGUIValueInit();
		// "ArcadeRevive"-style pref "ReviveArcade" is reset to 0 each time this screen starts.
		PlayerPrefs.SetInt("ReviveArcade",0);
		InvokeRepeating("OnCountDown",1,1);
		// Looked up by object name after the countdown has been scheduled; the first tick comes a
		// second later.
		_LevelProgressionManager  = GameObject.Find("LevelProgression").GetComponent<LevelProgressionManager>();
		GameStatesmanager.instance._isrevivetime = false;
		
	}

	/// <summary>
	/// True while an ad request is pending; it stops the timeout from loading game over.
	/// </summary>
	bool mb_LoadAds;
	/// <summary>
	/// Set by a successful ad result so the next tick revives without waiting for 10 seconds.
	/// </summary>
	bool mb_AdWatched;
	
	public GameObject _GoVideoAds;
	public GameObject _GoShopBUtton;
	
	public Transform _NoCoins;
	/// <summary>
	/// This event called when user press any button
	/// </summary>
	/// <param name="item">Defining button for press by user</param>
	public override void OnSelectedEvent(GUIItem item)
	{
		if(meState == eGUI_ITEMS_MANAGER_STATE.Settled)
		{
			if(item.name == "watchvideosbutton")
			{
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Video_Ads, string.Empty, ShowVideoAds);
				mb_LoadAds = true;
			}
			else if(item.name == "usecoins")
			{
				// The revive state is set before the 200 coins are deducted; with exactly 200 the
				// purchase succeeds.
				if(_LevelProgressionManager._TotalCoin >= 200)
				{
					GameStatesmanager.instance._isRevive = true;
					// _TotalTime is set to 59 on a revive.
					TimeManagement.instance._TotalTime = 59f;
					GameManagerHomeRunDerby.instance._ExtraHomeRunTime = 0;
					_screenManager.LoadScreen("CountDown3");
					_LevelProgressionManager.UpgrateCoins(-200,true);
				}
				else
				{
					Instantiate(_NoCoins);
				}
			}
			else if(item.name == "NoButton")
			{
				_screenManager.LoadScreen("GameOverHomeRunDerby");
			}
			
		}
	}
	
	void SetGUIValueInit()
	{
		_CurrentScore.text = GameManagerHomeRunDerby.instance._TotalScore.ToString();
		
		//for highscore comparison
		savedBestScore = PlayerPrefs.GetInt("TotalScoreMax");
		if(savedBestScore > (GameManagerHomeRunDerby.instance._TotalScore))
		{
			_BestScore.text = (PlayerPrefs.GetInt("TotalScoreMax")).ToString();
		}
		else
		{
			_BestScore.text = GameManagerHomeRunDerby.instance._TotalScore.ToString();
		}
	}

	
	public override void OnEntryAnimationCompleted ()
	{
		
		
	}
	/// <summary>
	/// Sets the revive flag whichever way the screen was left.
	/// </summary>
	public override void OnExitAnimationCompleted()
	{
		GameStatesmanager.instance._isRevive = true;
	}
	
	
	/// <summary>
	/// Trace: ticks 1 to 9 show 9 down to 1, and tick 10 blanks the text and decides. The branch
	/// repeats each second until a screen loads.
	/// </summary>
	void OnCountDown()
	{
		secondsElapsed ++;
		if(secondsElapsed < 10)
			_Countdowntext.text = (10 - secondsElapsed ).ToString();
		else
			_Countdowntext.text = string.Empty ;
		
		
		// A watched ad ends the wait early through mb_AdWatched.
		if(secondsElapsed >= 10 || mb_AdWatched)
		{
			if(GameStatesmanager.instance._isRevive)
			{
				// Each of the four HitBall values loads "CountDown3"; the time reset below runs in
				// every case.
				switch(GameManagerHomeRunDerby.instance._HitBall)
				{
				case GameManagerHomeRunDerby.HitBall.NotHit:
					_screenManager.LoadScreen("CountDown3");
					break;
					
				case GameManagerHomeRunDerby.HitBall.Hit:
					_screenManager.LoadScreen("CountDown3");
					break;
					
				case GameManagerHomeRunDerby.HitBall.None:
					_screenManager.LoadScreen("CountDown3");
					break;
					
				case GameManagerHomeRunDerby.HitBall.CanHit:
					_screenManager.LoadScreen("CountDown3");
					break;
				}
				TimeManagement.instance._TotalTime = 59f;
				GameManagerHomeRunDerby.instance._ExtraHomeRunTime = 0;
			}
			else
			{
				// Game over is held back while an ad request is pending.
				if(!mb_LoadAds)
				{
					
					_screenManager.LoadScreen("GameOverHomeRunDerby");
				}
			}
		}
	}
	/// <summary>
	/// Only the exact status "true" counts as a watched ad. Anything else, including another
	/// request type, clears mb_LoadAds so the timeout can finish the screen.
	/// </summary>
	void ShowVideoAds(eEXTERNAL_REQ_TYPE reqType, string requestedId, string receivedStatus)
	{
		Debug.Log("ShowVideoAds().....Data Received..."+receivedStatus);
		
		switch(reqType)
		{
		case eEXTERNAL_REQ_TYPE.Show_Video_Ads:
		{
			
			if(receivedStatus == "true")
			{
				GameStatesmanager.instance._isRevive = true;
				mb_AdWatched = true;
			}
			else
			{
				mb_LoadAds = false;
			}
			
			break;
		}
			
		default:
		{
			
			Debug.Log("ShowVideoAds()....Invalid received Data");
			mb_LoadAds = false;
			
			break;
		}
			
		}
	}
	public override void OnBackButton()
	{
		_screenManager.LoadScreen("GameOverHomeRunDerby");
	}
}
