/*
 * Runs the in-game HUD: it routes pitch, restart and pause presses, pauses on the back button or
 * when the app goes to background, and picks the end-of-round screen by game mode. Pausing sets
 * the shared game state to Pause and loads PauseMenu. When this screen enters again,
 * OnEntryAnimationCompleted sees Pause and resumes play. Start must run before any handler, since
 * it finds the ball generator and derby mode objects by name.
 */
using UnityEngine;

public class GamePlayGUIItemsManagerHomeRunDerby : GUIItemsManager
{
	//----------Tabular part--------------//
	public BallGenerationHomeRunDerby _BallGeneration;
	public AudioClip _ButtonClick;
	public DerbyLevelMode _DerbyLevelMode;

	//-----------Level bar---------------//
	public Transform _levelBar;
	public GameObject _pausebutton;
	public GameObject _Dummypause;
	//---------------------Setup-------------------//
	void Start ()
	{
		Init();
		// These lookups replace any inspector values; if either named object is absent, Find
		// returns null and GetComponent throws.
		_BallGeneration = GameObject.Find("TabControls").GetComponent<BallGenerationHomeRunDerby>();
		_DerbyLevelMode = GameObject.Find("DerbyLevelMode").GetComponent<DerbyLevelMode>();
		ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Deactivate;
	}
	
	public override void OnSelectedEvent (GUIItem item)
	{
		if(meState == eGUI_ITEMS_MANAGER_STATE.Settled)
		{
			// SfxSwitch runs only when the stored "SFX" value is 0, which is also what GetInt
			// returns for an unset key.
			if(PlayerPrefs.GetInt("SFX")==0)
			{
				SoundManagerHomeRunDerby.instance.SfxSwitch();
			}
			if (item.name == "Pitch")
			{
				_BallGeneration._Pitch = BallGenerationHomeRunDerby.Pitch.ReadyForPitch;
			}
			if (item.name == "Restart")
			{
				// Time.timeScale is global and survives a scene load, so it is reset to 1 first;
				// otherwise a paused scale would carry into the reloaded scene.
				Time.timeScale = 1;
				Application.LoadLevel (0);
			}
			
			if (item.name == "Pause")
			{
				// Pause is refused while the Arcade popup count is exactly 1 or while _isPausetime
				// is false; OnBackButton uses the same test.
				if((GameStatesmanager.instance._Whoospopupcount == 1 && GameManagerHomeRunDerby.instance._GameMode == GameManagerHomeRunDerby.GameMode.Arcade) || !GameManagerHomeRunDerby.instance._isPausetime)//pause disable while wholetime popup
				{
					return;
				}
				
				_screenManager.LoadScreen("PauseMenu");
				EventManagerHomeRunDerby.instance.GamePauseTrigger();
				GameManagerHomeRunDerby.instance._gameState = GameManagerHomeRunDerby.GameState.Pause;
				
				// The bar's current position and scale become its exit animation end values, so it
				// stays in place as the HUD exits; the bar must carry a MenuItemExitAnim.
				if (_levelBar != null)
				{
					_levelBar.gameObject.GetComponent<MenuItemExitAnim>()._EndPos = _levelBar.position;
					_levelBar.gameObject.GetComponent<MenuItemExitAnim>()._EndScale = _levelBar.localScale;
				}
			}
		
		}
	}
	
	/// <summary>
	/// Coming back from PauseMenu the state is still Pause, so play resumes and the resume event
	/// fires; on a first entry the ball is readied for a pitch instead. Both paths leave the state
	/// as Play.
	/// </summary>
	public override void OnEntryAnimationCompleted ()
	{
		if (GameManagerHomeRunDerby.instance._gameState == GameManagerHomeRunDerby.GameState.Pause)
		{
			GameManagerHomeRunDerby.instance._gameState = GameManagerHomeRunDerby.GameState.Play;
			EventManagerHomeRunDerby.instance.GameResumeTrigger();
		}
		else
		{
			_BallGeneration._Pitch = BallGenerationHomeRunDerby.Pitch.ReadyForPitch;
			GameManagerHomeRunDerby.instance._gameState = GameManagerHomeRunDerby.GameState.Play;
		}
	}

		
	public override void OnExitAnimationCompleted ()
	{
		// Resets the shared counter for the next round; modes other than Arcade and Classic leave
		// it unchanged.
		if(GameManagerHomeRunDerby.instance._GameMode == GameManagerHomeRunDerby.GameMode.Arcade)
		{
			GameStatesmanager.instance._Gametime = GameStatesmanager.instance._SetGametime;
		}
		else if(GameManagerHomeRunDerby.instance._GameMode == GameManagerHomeRunDerby.GameMode.Classic)
		{
			GameStatesmanager.instance._Gametime = GameStatesmanager.instance._SetGameoverCount;
		}		
	}
	
	public void GameOver()
	{
		switch(GameManagerHomeRunDerby.instance._GameMode)
		{
			case GameManagerHomeRunDerby.GameMode.Arcade:
				// Revive is offered only when revive time is on and the score lies strictly
				// between half the stored best and the best. Example: a best of 1000 gives 500, so
				// 600 offers AddExtratime while 500 or 1000 end the game; integer halving turns a
				// best of 999 into 499.
				if(GameManagerHomeRunDerby.instance._TotalScore > PlayerPrefs.GetInt("TotalScoreMax")/2 && GameManagerHomeRunDerby.instance._TotalScore < PlayerPrefs.GetInt("TotalScoreMax")  && GameStatesmanager.instance._isrevivetime)
				{
					_screenManager.LoadScreen("AddExtratime");	
				}
				else
				{
					_screenManager.LoadScreen("GameOverHomeRunDerby");
					GameStatesmanager.instance._isRevive = false;
				}
				break;
			
			case GameManagerHomeRunDerby.GameMode.Classic:
				if(GameManagerHomeRunDerby.instance._TotalScore > PlayerPrefs.GetInt("TotalScoreMaxClassic")/2 && GameManagerHomeRunDerby.instance._TotalScore < PlayerPrefs.GetInt("TotalScoreMaxClassic")  && GameStatesmanager.instance._isrevivetime)
				{
					_screenManager.LoadScreen("Addanotherchance");	
				}
				else
				{
					_screenManager.LoadScreen("GameoverClassicmode");
				}	
			break;
			
			case GameManagerHomeRunDerby.GameMode.Derby:
				// Invoke finds LoadTournamentPage by its name, so renaming that method silently
				// drops this load; the qualifier state is set a second before the screen appears.
				Invoke("LoadTournamentPage", 1f);
				DerbyLevelMode.instance._DerbyModeQualiferStates = DerbyLevelMode.DerbyModeQualiferStates.FirstAfterPlay;
				break;
			
			case GameManagerHomeRunDerby.GameMode.TieBreak:
				_screenManager.LoadScreen("AIAndPlayerData1");
				DerbyLevelMode.instance._DerbyModeQualiferStates = DerbyLevelMode.DerbyModeQualiferStates.FirstAfterPlay;
				break;
		}	
	}
	
	public void ReviveGamePlay()
	{
		// Opens the revive screens without the score check; other modes do nothing.
		switch(GameManagerHomeRunDerby.instance._GameMode)
		{
			case GameManagerHomeRunDerby.GameMode.Arcade:
				OnarcadetimeOver();
				break;
			
			case GameManagerHomeRunDerby.GameMode.Classic:
				OnClassicChanceOver();
				break;
		}
	}
	
	private void LoadTournamentPage()
	{
		// Uses the DerbyLevelMode found in Start; the Third and Fourth rounds load the same
		// screen.
		switch(_DerbyLevelMode._Round)
		{
			case DerbyLevelMode.Round.First:
				_screenManager.LoadScreen("AIAndPlayerData");
				break;
		
			case DerbyLevelMode.Round.Second:
				_screenManager.LoadScreen("AIAndPlayerData2");
				break;
		
			case DerbyLevelMode.Round.Third:
				_screenManager.LoadScreen("AIAndPlayerData3");
				break;
				
			case DerbyLevelMode.Round.Fourth:
				_screenManager.LoadScreen("AIAndPlayerData3");
				break;
		}
	}
	public override void OnBackButton ()
	{	
		// Unlike the Pause button, this path leaves the level bar's exit end values untouched.
		if((GameStatesmanager.instance._Whoospopupcount == 1 && GameManagerHomeRunDerby.instance._GameMode == GameManagerHomeRunDerby.GameMode.Arcade) || !GameManagerHomeRunDerby.instance._isPausetime)//pause disable while wholetime popup
		{
			return;
		}
		
		if(GameManagerHomeRunDerby.instance._isPausetime)
		{
				
			_screenManager.LoadScreen("PauseMenu");
		    EventManagerHomeRunDerby.instance.GamePauseTrigger();
		    GameManagerHomeRunDerby.instance._gameState = GameManagerHomeRunDerby.GameState.Pause;
		}
		
	}
	
	private void OnarcadetimeOver()
	{
		_screenManager.LoadScreen("AddExtratime");
	}
	
	private void OnClassicChanceOver()
	{
		_screenManager.LoadScreen("Addanotherchance");
	}
	
	public void SwitchPauseoff ()
	{
		if (_pausebutton!= null && _Dummypause != null)
		{
			_pausebutton.SetActive(false);
			_Dummypause.SetActive(true);
		}
	}
	
	public void SwitchPauseOn ()
	{
		if (_pausebutton != null && _Dummypause != null)
		{
			_pausebutton.SetActive(true);
			_Dummypause.SetActive(false);
		}
	}
	
	void OnApplicationPause (bool paused)
	{
		// Unity passes true when the app goes to background. Only the Arcade popup test applies
		// here, not _isPausetime, so backgrounding can open PauseMenu where the Pause button would
		// be refused.
		if (paused)
		{
			if(GameStatesmanager.instance._Whoospopupcount == 1 && GameManagerHomeRunDerby.instance._GameMode == GameManagerHomeRunDerby.GameMode.Arcade)//pause disable while wholetime popup
			{
				return;
			}
		    _screenManager.LoadScreen("PauseMenu");
		    EventManagerHomeRunDerby.instance.GamePauseTrigger();
		    GameManagerHomeRunDerby.instance._gameState = GameManagerHomeRunDerby.GameState.Pause;
			if (_levelBar != null)
			{
				_levelBar.gameObject.GetComponent<MenuItemExitAnim>()._EndPos = _levelBar.position;
				_levelBar.gameObject.GetComponent<MenuItemExitAnim>()._EndScale = _levelBar.localScale;
			}
		}
	}
}
