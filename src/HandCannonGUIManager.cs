/*
 * Runs the bat or glove shop page, chosen by _Page. Each of six slots is stored in PlayerPrefs as
 * 0 (not owned, Buy shown), 1 (owned, Equip shown) or 2 (equipped). Buying checks and spends coins
 * through LevelProgressionManager and marks the slot 1. Equipping marks it 2, stores the player
 * texture index and calls ResetValue, so every other owned slot drops back to 1. After each change
 * the local Init rereads all six values and toggles the matching Buy, Equip and Equiped objects,
 * so each of those arrays needs six entries.
 */
using UnityEngine;

public class HandCannonGUIManager : GUIItemsManager
{
	public enum Page
	{
		HandCannon,
		Glove		
	}
	
	public  enum Mode
	{
		Arcade,
		Derby,
		Classic,
		None
	}
	
	public LevelProgressionManager _LevelProgressionManager;
	public MainMenuPageManagerHomeRunDerby _MainMenuPageManagerHomeRunDerby;
	
	public Page _Page;
	public Mode _Mode;
	
	[SerializeField]
	private GameObject[] _Buy;
	[SerializeField]
	private GameObject[] _Equip;
	[SerializeField]
	private GameObject[] _Equiped;
	
	// Level bar
	[SerializeField]
	private float mLevelBarBarScale;
	[SerializeField]
	private float mLevelBarBarFirstPosition;
	
	//Buy Glove No Coin PopUP
	public Transform _NoCoinsPopUp;
	/// <summary>
	/// Time of the last no-coins popup; a new popup appears only after more than _PopUpTimeInterval
	/// seconds have passed.
	/// </summary>
	private float mf_Time;
	public float _PopUpTimeInterval = 4;

	//---------------------Setup-------------------//
	void Start ()
	{
		// This calls the inherited setup; the unqualified Init at the end of Start runs this
		// class's own Init, which refreshes the slot buttons from PlayerPrefs.
		base.Init ();
		if (_Page == Page.Glove)
		{
			GameStatesmanager.instance.pagename = "Gloves";
			GameStatesmanager.instance.enableRenderTexture("Gloverender");
		}
		else
		{
			GameStatesmanager.instance.pagename = "Bat";
			GameStatesmanager.instance.enableRenderTexture("Batrender");
		}
		
		// On the first run, slot 0 of both bats and gloves is stored as equipped; every other
		// slot's key stays unset and reads as 0, meaning not owned.
		if(PlayerPrefs.GetInt("FirstHandCannonLoad")==0)
		{
			PlayerPrefs.SetInt("Glove0",2);
			PlayerPrefs.SetInt("HandCannon0",2);
			PlayerPrefs.SetInt("FirstHandCannonLoad",1);	
		}
		
		_LevelProgressionManager = GameObject.Find("LevelProgression").GetComponent<LevelProgressionManager>();
		_MainMenuPageManagerHomeRunDerby = GameObject.Find("MainPageHomeRunDerby").GetComponent<MainMenuPageManagerHomeRunDerby>();
		Init ();
		
	}
	
	public override void OnSelectedEvent (GUIItem item)
	{
		if(meState == eGUI_ITEMS_MANAGER_STATE.Settled)
		{
	
			SoundManagerHomeRunDerby.instance.SfxSwitch();
			if (item.name == "Exit")
			{
				// Exit returns to LevelSelect when the page was opened from there; otherwise it
				// goes to the secondary main page and records Main as the current page.
				switch(GameStatesmanager.instance._fromlevelselect)
				{
					case true:
						_screenManager.LoadScreen("LevelSelect");
						break;
						
					default:
						_screenManager.LoadScreen ("MainPageHomeRunDerbySecondary");
						GameStatesmanager.instance._GamePage = GameStatesmanager.GamePage.Main;
						break;
				}
			}
			
			if (item.name == "Buy2")
			{
				// Each Buy button passes its price and slot index: Buy2 costs 500 for slot 1,
				// rising to Buy6 at 15000 for slot 5; slot 0 has no Buy button here.
				DecreseCoinValue(500, 1);
			}
			if (item.name == "Buy3")
			{
				DecreseCoinValue(1500, 2);
			}
			if (item.name == "Buy4")
			{
				DecreseCoinValue(4000, 3);
			}
			if (item.name == "Buy5")
			{
				DecreseCoinValue(9000, 4);
			}
			if (item.name == "Buy6")
			{
				DecreseCoinValue(15000, 5);
			}
			
			// Equip writes 2 for its slot and a texture index one higher than the slot (slot 0
			// stores 1). ResetValue then demotes the slot that was equipped before. Equip2 to
			// Equip6 follow the same pattern.
			if (item.name == "Equip1")
			{
				switch(_Page)
				{
					case Page.HandCannon:
						PlayerPrefs.SetInt ("HandCannon0", 2);
						PlayerPrefs.SetInt ("PlayerBatTexture", 1);	
					    PlayerWalkHomeRunDerby.instance.ChangePlayerBatTexture ();
						break;
						
					case Page.Glove:
						PlayerPrefs.SetInt ("Glove0", 2);
						PlayerPrefs.SetInt ("PlayerTexture", 1);
						PlayerWalkHomeRunDerby.instance.ChangePlayerTexture ();
						break;
				}
				
				Init ();
				ResetValue (0);
			}
			if (item.name == "Equip2")
			{
				switch(_Page)
				{
					case Page.HandCannon:
						PlayerPrefs.SetInt ("HandCannon1", 2);
						PlayerPrefs.SetInt ("PlayerBatTexture", 2);
					    PlayerWalkHomeRunDerby.instance.ChangePlayerBatTexture ();
						break;
						
					case Page.Glove:
						PlayerPrefs.SetInt ("Glove1", 2);
						PlayerPrefs.SetInt ("PlayerTexture", 2);
						PlayerWalkHomeRunDerby.instance.ChangePlayerTexture ();
						break;
				}
				
				Init ();
				ResetValue (1);
			}
			if (item.name == "Equip3")
			{
				switch(_Page)
				{
					case Page.HandCannon:
						PlayerPrefs.SetInt ("HandCannon2", 2);
						PlayerPrefs.SetInt ("PlayerBatTexture", 3);
					    PlayerWalkHomeRunDerby.instance.ChangePlayerBatTexture ();
						break;
						
					case Page.Glove:
						PlayerPrefs.SetInt ("Glove2", 2);
						PlayerPrefs.SetInt ("PlayerTexture", 3);
						PlayerWalkHomeRunDerby.instance.ChangePlayerTexture ();
						break;
				}
				
					
				Init ();
				ResetValue (2);
			}
			if (item.name == "Equip4")
			{
				switch(_Page)
				{
					case Page.HandCannon:
						PlayerPrefs.SetInt ("HandCannon3", 2);
						PlayerPrefs.SetInt ("PlayerBatTexture", 4);
					    PlayerWalkHomeRunDerby.instance.ChangePlayerBatTexture ();
						break;
						
					case Page.Glove:
						PlayerPrefs.SetInt ("Glove3", 2);
						PlayerPrefs.SetInt ("PlayerTexture", 4);
						PlayerWalkHomeRunDerby.instance.ChangePlayerTexture ();
						break;
				}
					
				Init ();
				ResetValue (3);
			}
			if (item.name == "Equip5")
			{
				switch(_Page)
				{
					case Page.HandCannon:
						PlayerPrefs.SetInt ("HandCannon4", 2);
						PlayerPrefs.SetInt ("PlayerBatTexture", 5);
					    PlayerWalkHomeRunDerby.instance.ChangePlayerBatTexture ();
						break;
						
					case Page.Glove:
						PlayerPrefs.SetInt ("Glove4", 2);
						PlayerPrefs.SetInt ("PlayerTexture", 5);
						PlayerWalkHomeRunDerby.instance.ChangePlayerTexture ();
						break;
				}
					
				Init ();
				ResetValue (4);
			}
			if (item.name == "Equip6")
			{
				switch(_Page)
				{
					case Page.HandCannon:
						PlayerPrefs.SetInt ("HandCannon5", 2);
						PlayerPrefs.SetInt ("PlayerBatTexture", 6);
					    PlayerWalkHomeRunDerby.instance.ChangePlayerBatTexture ();
						break;
						
					case Page.Glove:
						PlayerPrefs.SetInt ("Glove5", 2);
						PlayerPrefs.SetInt ("PlayerTexture", 6);
						PlayerWalkHomeRunDerby.instance.ChangePlayerTexture ();
						break;
				}
					
				Init ();
				ResetValue (5);
			}
		
			
			if (item.name == "Bat")
			{
				_screenManager.LoadScreen ("HandCannon");
			}
			
			if (item.name == "Gloves")
			{
				_screenManager.LoadScreen ("Glove");
			}
			
			if (item.name == "Setting")
			{
				// _Pagename records which shop page opened the settings screen, and the build type
				// decides which settings screen variant loads.
				if(_Page == Page.Glove)
				{
					GameStatesmanager.instance._Pagename = GameStatesmanager.eSettingfrom.ArcadeGlove;
				}
				else
				{
					GameStatesmanager.instance._Pagename = GameStatesmanager.eSettingfrom.ArcadehandCannon;
				}
				if(ExternalInterfaceHandler.Instance.BuildType==eEXTERNAL_Build_Type.FreeWithAlphonso)
				{
				   _screenManager.LoadScreen("SettingPageWithAlphonso");
				}
				else
				{
					_screenManager.LoadScreen("SettingPage");
				}
				
				
			}
			if (item.name == "LeaderBoard")
			{
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Score, "1",new ExternalInterfaceHandler. ReceivedCallBack(SignInCallBack));
			}
			if (item.name == "GameCentre")
			{
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Achievement, string.Empty,new ExternalInterfaceHandler. ReceivedCallBack(SignInCallBack));
			}
		}
	}
	
	void Init()
	{
		switch (_Page) 
		{
		case Page.HandCannon:
		{
			// GetInt returns 0 for a missing key, so never-set slots show Buy; a stored value
			// other than 0, 1 or 2 leaves that slot's objects as they were.
			for(int i = 0; i<6; i++)
			{
				switch(PlayerPrefs.GetInt("HandCannon"+i))
				{
					case 0:
						_Buy[i].SetActive(true);
						_Equip[i].SetActive(false);
						_Equiped[i].SetActive(false);
						break;
					case 1:
						_Buy[i].SetActive(false);
						_Equip[i].SetActive(true);
						_Equiped[i].SetActive(false);
						break;
					case 2:
						_Buy[i].SetActive(false);
						_Equip[i].SetActive(false);
						_Equiped[i].SetActive(true);
						break;
				}
			}
		}
		break;
		case Page.Glove:
		{
			for(int i = 0; i<6; i++)
			{
				switch(PlayerPrefs.GetInt("Glove"+i))
				{
					case 0:
						_Buy[i].SetActive(true);
						_Equip[i].SetActive(false);
						_Equiped[i].SetActive(false);
						break;
					case 1:
						_Buy[i].SetActive(false);
						_Equip[i].SetActive(true);
						_Equiped[i].SetActive(false);
						break;
					case 2:
						_Buy[i].SetActive(false);
						_Equip[i].SetActive(false);
						_Equiped[i].SetActive(true);
						break;
				}
			}
		}
		break;
		}
	}
	
	
	/// <summary>
	/// Example: with slots [2,1,0,1,0,0], equipping slot 2 first stores [2,1,2,1,0,0], and
	/// ResetValue(2) turns that into [1,1,2,1,0,0]. Slots still at 0 stay unowned. Init then
	/// redraws the buttons.
	/// </summary>
	void ResetValue(int pEquippedSlot)
	{
		for(int i = 0; i<6; i++)
		{
			switch(_Page)
			{
				case Page.HandCannon:
				{
					if(pEquippedSlot!=i)
					{
						if(PlayerPrefs.GetInt("HandCannon"+i) != 0)
						{	
							PlayerPrefs.SetInt("HandCannon"+i,1);
						}
					
					}
				}
				break;
				
				case Page.Glove:
				{
					if(pEquippedSlot!=i)
					{
						if(PlayerPrefs.GetInt("Glove"+i) != 0)
						{	
							PlayerPrefs.SetInt("Glove"+i,1);
						}
					}
				}
				break;
			}
		}
		
		Init ();
	}
	

	
	void DecreseCoinValue( int pCoinValue, int pSaveValueCount)
	{
		// Example: with 600 coins, Buy2 spends 500 and marks slot 1 owned. With 400 coins a popup
		// appears instead, throttled by the default 4 s interval: shown at 10 s, ignored at 12 s,
		// shown again at 15 s.
		if(_LevelProgressionManager._TotalCoin>=pCoinValue)
		{
		   _LevelProgressionManager.UpgrateCoins (-pCoinValue, true);
			switch (_Page) 
			{
				case Page.HandCannon:
					PlayerPrefs.SetInt ("HandCannon"+pSaveValueCount, 1);
					break;
				case Page.Glove:
					PlayerPrefs.SetInt ("Glove"+pSaveValueCount, 1);
					break;
			}
			
			Init ();
		}
		
		else
		{
			if (Time.time - mf_Time >_PopUpTimeInterval)
			{
				Instantiate(_NoCoinsPopUp);
				mf_Time = Time.time;
			}
		}
		
		
		// The coin and ticket display is refreshed in both branches.
		_MainMenuPageManagerHomeRunDerby.CoinAndTicketInit();
	}
	
	void DeviceBackButton()
	{
		switch (_Mode)
		{
			case Mode.Arcade:
				_screenManager.LoadScreen("EnventryHomeRunDerby");
				break;
				
			case Mode.Derby:
				_screenManager.LoadScreen("EnventryHomeRunDerbyForDerbyMode");
				break;
			case Mode.Classic:
				_screenManager.LoadScreen ("EnventryHomeRunDerbyClassic");
				break;
		}
	}
	
	public override void OnExitAnimationCompleted ()
	{
		// Releases the render texture enabled in Start and clears the level-select flag, so on the
		// next opening Exit goes to the main page unless the flag is set again.
		GameStatesmanager.instance.disableRenderTexture();
		GameStatesmanager.instance._fromlevelselect = false;
	}
	
	public override void OnBackButton ()
	{
		// Routes like the Exit button but does not set _GamePage.
		if(GameStatesmanager.instance._fromlevelselect)
		{
		   _screenManager.LoadScreen("LevelSelect");
		}
		else
		{
		   _screenManager.LoadScreen ("MainPageHomeRunDerbySecondary");
		}
		
		
	}
	
	void SignInCallBack(eEXTERNAL_REQ_TYPE pReqType, string pData, string pStatus)
	{
	}
}
