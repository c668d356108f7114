/*
 * A revive screen shown when a classic-mode run ends. It displays the current and best scores,
 * counts down ten seconds, and offers a revive for 200 coins or for watching a video ad. A coin
 * purchase or a successful ad result sets the shared GameStatesmanager._isRevive flag, and each
 * countdown tick then sends the player to "CountDown3" with _Outs set to 6. If the countdown runs
 * out with no revive and no ad request pending, the game-over screen loads. ShowVideoAds receives
 * the ad result later and clears mb_LoadAds on failure, so the timeout can still end the screen.
 */
using UnityEngine;

public class AddExtrachance : GUIItemsManager
{
	
	public GUIText _CurrentScore;
	public GUIText _BestScore;
	
	public LevelProgressionManager _LevelProgressionManager;
	
	float savedBestScore;
	/// <summary>
	/// Variable use for conut down
	/// </summary>
	public GUIText _Countdowntext;
	float secondsElapsed;
	
	void Start()
	{
		
		// Custom build types hide the video-ad button, which leaves only the coin option.
		if(ExternalInterfaceHandler.Instance.BuildType == eEXTERNAL_Build_Type.Custom || ExternalInterfaceHandler.Instance.BuildType == eEXTERNAL_Build_Type.CustomWithQuit)
		{
			_GoVideoAds.SetActive(false);
		}
		// "ReviveClassic" is reset to 0 every time this screen starts.
		PlayerPrefs.SetInt("ReviveClassic",0);
		Init();
		
		SetGUIValueInit();
		// The first call comes after 1 second and the next ones every second, so secondsElapsed
		// counts these calls.
		InvokeRepeating("OnCountDown",1,1);
		
		
		// The manager is looked up by object name, so a scene without a "LevelProgression" object
		// throws a NullReferenceException here.
		_LevelProgressionManager  = GameObject.Find("LevelProgression").GetComponent<LevelProgressionManager>();
		GameStatesmanager.instance._isrevivetime = false;
		
	}
	
	public  Transform _NoCoins;
	
	
	/// <summary>
	/// True while an ad request is outstanding; it holds back the timeout game-over in OnCountDown.
	/// </summary>
	bool mb_LoadAds;
	/// <summary>
	/// Set only by a successful ad result; it lets OnCountDown act on its next tick without waiting
	/// for 10 seconds.
	/// </summary>
	bool mb_AdWatched;
	
	public GameObject _GoVideoAds;
	public GameObject _GoShopBUtton;
	
	/// <summary>
	/// This event called when user press any button
	/// </summary>
	/// <param name="item">Defining button for press by user</param>
	public override void OnSelectedEvent(GUIItem item)
	{
		// Presses are ignored until the screen reaches the Settled state.
		if(meState == eGUI_ITEMS_MANAGER_STATE.Settled)
		{
			if(item.name == "usecoins")
			{
				// With exactly 200 coins the purchase goes through and leaves 0.
				if(_LevelProgressionManager._TotalCoin >= 200)
				{
					_LevelProgressionManager.UpgrateCoins(-200,true);
					
					GameStatesmanager.instance._isRevive = true;
					// All four HitBall cases load "CountDown3"; a value outside these four loads
					// no screen, though _Outs is still set below.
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
					ScoringHomeRunDerby.instance._Outs = 6;
				}
				else
				{
					Instantiate(_NoCoins);
				}
			}
			else if(item.name == "watchvideosbutton")
			{
				// The result arrives later through ShowVideoAds; until then mb_LoadAds keeps the
				// countdown from ending the screen.
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Video_Ads, string.Empty, ShowVideoAds);
				mb_LoadAds = true;
			}
			
			else if(item.name == "NoButton")
			{
				_screenManager.LoadScreen("GameoverClassicmode");
			}
		}
	}
	/// <summary>
	/// Sets the revive flag whichever button led off the screen.
	/// </summary>
	public override void OnExitAnimationCompleted()
	{
		GameStatesmanager.instance._isRevive = true;
	}

	/// <summary>
	/// Shows the larger of the saved "TotalScoreMaxClassic" and the current total. For example,
	/// saved 150 and current 120 shows 150, and saved 100 and current 120 shows 120.
	/// </summary>
	void SetGUIValueInit()
	{
		_CurrentScore.text = GameManagerHomeRunDerby.instance._TotalScore.ToString();
		savedBestScore = PlayerPrefs.GetInt("TotalScoreMaxClassic");
		if(savedBestScore > (GameManagerHomeRunDerby.instance._TotalScore))
		{
			_BestScore.text = (PlayerPrefs.GetInt("TotalScoreMaxClassic")).ToString();
		}
		else
		{
			_BestScore.text = GameManagerHomeRunDerby.instance._TotalScore.ToString();
		}
	}
	
	/// <summary>
	/// Trace: tick 1 shows 9 and tick 9 shows 1. Tick 10 shows blank and enters the decision
	/// branch, which then runs again on every later tick until a screen loads.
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
				ScoringHomeRunDerby.instance._Outs = 6;
			}
			else
			{
				// After the timeout, game over waits while an ad request is still pending.
				if(!mb_LoadAds)
				{
					_screenManager.LoadScreen("GameoverClassicmode");
				}
			}
		}
	}
	/// <summary>
	/// An ad counts as watched only when the status is exactly "true". Any other status, or any
	/// other request type, clears mb_LoadAds so the next countdown tick can load game over.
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
		_screenManager.LoadScreen("GameoverClassicmode");
	}
}
