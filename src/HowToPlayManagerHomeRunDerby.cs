/*
 * Drives the three how-to-play pages. Next and Prev buttons move between them, and the finishing
 * buttons either start a match or go back, depending on whether the tutorial was opened from the
 * main menu (Tutorialfrommain). Starting a match marks the tutorial as seen in PlayerPrefs. In
 * Derby mode it then opens level select; in other modes it closes the "ScreenManager" object's
 * screen manager and begins the countdown and the batter walk.
 */
using UnityEngine;

public class HowToPlayManagerHomeRunDerby : GUIItemsManager
{
	//---------------------Setup-------------------//
	public GameObject _GoplayButton;
	public GameObject _Goplaytext;
	public GameObject _Goplaydropshadow;
	public GameObject _Gomain;
	public GameObject _Gomaintext;
	public GameObject _Gomainshadowtext;
	
	
	void Start () 
	{
		Init();
		
		// Opened from the main menu, the go-play button group is hidden; otherwise the go-main
		// group is hidden.
		if(GameManagerHomeRunDerby.instance.Tutorialfrommain)
		{
			_GoplayButton.SetActive(false);
			_Goplaytext.SetActive(false);
			_Goplaydropshadow.SetActive(false);
		}
		else if(_Gomain != null || _Gomaintext != null || _Gomainshadowtext != null)
		{
			_Gomain.SetActive(false);
			_Gomaintext.SetActive(false);
			_Gomainshadowtext.SetActive(false);
		}
	}
	
	
	public override void OnSelectedEvent (GUIItem item)
	{
		if(meState == eGUI_ITEMS_MANAGER_STATE.Settled)
		{
			SoundManagerHomeRunDerby.instance.SfxSwitch();
			if (item.name == "Play")
			{
				PlayerPrefs.SetInt("Tutorialset",1);
				
				// Derby goes through level select: the main screen manager loads the main page and
				// this manager loads LevelSelect.
				if(GameManagerHomeRunDerby.instance._GameMode == GameManagerHomeRunDerby.GameMode.Derby)
				{
					GameHandler.Instance._MainScreenManager.LoadScreen ("MainPageHomeRunDerby");
			        _screenManager.LoadScreen("LevelSelect");
				}
				else
				{
				   GameObject.Find ("ScreenManager").GetComponent<ScreenManager>().closeScreenManager();
				   _screenManager.LoadScreen("CountDown3");
				   CameraEnableDisableHomeRunDerby.instance.CameraEnableDisableGamePlay(false);
				   PlayerWalkHomeRunDerby.instance._walk = PlayerWalkHomeRunDerby.Walk.WalkEnable;
				   AnimationHandlerHomeRunDerby.instance.BatterWalkAnimation();
				   // The three BgMusicOnOff calls run in this fixed order, the same as in
				   // OnBackButton.
				   GameManagerHomeRunDerby.instance.BgMusicOnOff(false, false);
		           GameManagerHomeRunDerby.instance.BgMusicOnOff(true, false);
				   GameManagerHomeRunDerby.instance.BgMusicOnOff(true, true);
				}
			}
			else if (item.name == "Next1")
			{
				_screenManager.LoadScreen("HowToPlay2HomeRunDerby");
			}
			else if (item.name == "Next2")
			{
				_screenManager.LoadScreen("HowToPlay3HomeRunDerby");
			}
			else if (item.name == "Prev2")
			{
				_screenManager.LoadScreen("HowToPlay1HomeRunDerby");
			}
			else if (item.name == "Prev3")
			{
				_screenManager.LoadScreen("HowToPlay2HomeRunDerby");
			}
			else if (item.name == "previous1")
			{
				// Opened from the main menu, this returns there and clears the flag; otherwise it
				// goes to the current mode's entry screen, and modes other than Arcade, Classic
				// and Derby load nothing.
				if(GameManagerHomeRunDerby.instance.Tutorialfrommain)
				{
					_screenManager.LoadScreen("MainPageHomeRunDerbySecondary");
	                GameManagerHomeRunDerby.instance.Tutorialfrommain = false;
				}
				else
				{
				
				switch (GameManagerHomeRunDerby.instance._GameMode)
				{
					case GameManagerHomeRunDerby.GameMode.Arcade:
						_screenManager.LoadScreen ("EnventryHomeRunDerby");
						break;
						
					case GameManagerHomeRunDerby.GameMode.Classic:
						_screenManager.LoadScreen ("EnventryHomeRunDerbyClassic");
						break;
						
					case GameManagerHomeRunDerby.GameMode.Derby:
						_screenManager.LoadScreen ("EnventryHomeRunDerbyForDerbyMode");
						break;
				}
				}
			}
			else if (item.name == "infoback")
			{
				_screenManager.LoadScreen ("MainPageHomeRunDerbySecondary");
				// Clearing the flag lets a later opening from a game mode show the go-play
				// buttons.
				GameManagerHomeRunDerby.instance.Tutorialfrommain = false;
			}
			
		}
	}
	
	public override void OnBackButton ()
	{
		// Opened from the main menu, Back returns there and clears the flag as previous1 does.
		if(GameManagerHomeRunDerby.instance.Tutorialfrommain)
		{
			_screenManager.LoadScreen("MainPageHomeRunDerbySecondary");
			GameManagerHomeRunDerby.instance.Tutorialfrommain = false;
			return;
		}
		// Not opened from the main menu, Back finishes the tutorial exactly as the Play button
		// does.
		PlayerPrefs.SetInt("Tutorialset",1);
		if(GameManagerHomeRunDerby.instance._GameMode == GameManagerHomeRunDerby.GameMode.Derby)
		{
			GameHandler.Instance._MainScreenManager.LoadScreen ("MainPageHomeRunDerby");
			_screenManager.LoadScreen("LevelSelect");
		}
		else
		{
		  GameObject.Find ("ScreenManager").GetComponent<ScreenManager>().closeScreenManager();
		  _screenManager.LoadScreen("CountDown3");
		  CameraEnableDisableHomeRunDerby.instance.CameraEnableDisableGamePlay(false);
		  PlayerWalkHomeRunDerby.instance._walk = PlayerWalkHomeRunDerby.Walk.WalkEnable;
		  AnimationHandlerHomeRunDerby.instance.BatterWalkAnimation();
		  GameManagerHomeRunDerby.instance.BgMusicOnOff(false, false);
          GameManagerHomeRunDerby.instance.BgMusicOnOff(true, false);
		  GameManagerHomeRunDerby.instance.BgMusicOnOff(true, true);
		}
	}

}
