/*
 * Runs the shop screen: a selection either leaves the shop or starts an in-app purchase, and
 * purchase replies grant coins or tickets. Exit and the back key both read
 * GameStatesmanager._ShopPageType to choose the screens for the two screen managers, then reset it
 * to None. Each buy item sends an id from 1 to 8 with an InAppConsumable request, and
 * InAppPurchase maps the same id back to an amount. Granting needs both _LevelProgressionManager,
 * found in Start, and _MainMenuPageManagerHomeRunDerby, found after the entry animation.
 */
using UnityEngine;
public class ShopPage : GUIItemsManager {

    public LevelProgressionManager _LevelProgressionManager;
    public MainMenuPageManagerHomeRunDerby _MainMenuPageManagerHomeRunDerby;

    public Font _FontforMac;
    public Material _FontMacmaterial;
    public GUIText[] _CoinText;
    Vector3 mvTextposformac;
    void Awake()
    {
        
    }

	void Start () 
	{
		Init();
		// Found by object name at start, replacing any value set in the inspector; GameObject.Find
		// returns null if no active object has that name, and the grant calls in InAppPurchase
		// would then throw.
		_LevelProgressionManager = GameObject.Find("LevelProgression").GetComponent<LevelProgressionManager>();
    }

	#region On Selected Event
	public override void OnSelectedEvent(GUIItem item)
	{
		if(meState == eGUI_ITEMS_MANAGER_STATE.Settled)
		{
            // Every settled selection calls SfxSwitch before its own action.
            SoundManagerHomeRunDerby.instance.SfxSwitch();
			if(item.name == "Exit" )
			{
                // Each origin resets _ShopPageType to None, so a later shop visit starts unmarked;
                // only the None case also sets GamePage to Main. Each case loads a screen on both
                // the main and this page's manager.
                switch (GameStatesmanager.instance._ShopPageType)
                {
                    case GameStatesmanager.ShopPageType.None:
                        _screenManager.LoadScreen("MainPageHomeRunDerbySecondary");
                        GameHandler.Instance._MainScreenManager.LoadScreen("MainPageHomeRunDerby");
                        GameStatesmanager.instance._ShopPageType = GameStatesmanager.ShopPageType.None;
                        GameStatesmanager.instance._GamePage= GameStatesmanager.GamePage.Main;
                        break;
                    // From the glove screen, the main manager shows the main page and this page's
                    // manager goes back to Glove.
                    case GameStatesmanager.ShopPageType.FromGlove:

                        GameHandler.Instance._MainScreenManager.LoadScreen("MainPageHomeRunDerby");
                        _screenManager.LoadScreen("Glove");
                        GameStatesmanager.instance._ShopPageType = GameStatesmanager.ShopPageType.None;
                        break;
                    case GameStatesmanager.ShopPageType.FromHandCannon:
                        GameHandler.Instance._MainScreenManager.LoadScreen("MainPageHomeRunDerby");
                        _screenManager.LoadScreen("HandCannon");
                        GameStatesmanager.instance._ShopPageType = GameStatesmanager.ShopPageType.None;
                        break;
                    case GameStatesmanager.ShopPageType.FromLevelSelect:
                        _screenManager.LoadScreen("LevelSelect");
                        GameHandler.Instance._MainScreenManager.LoadScreen("MainPageHomeRunDerby");
                        GameStatesmanager.instance._ShopPageType = GameStatesmanager.ShopPageType.None;
                        break;
                }
				
			}
                else if (item.name == "BuyCoins1")
            {
                // The id string links each request to its grant: BuyCoins1 to 4 send 1 to 4 and
                // BuyTicket1 to 4 send 5 to 8, which InAppPurchase matches.
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable, "1", new ExternalInterfaceHandler.ReceivedCallBack(InAppPurchase));

            }
            else if (item.name == "BuyCoins2")
            {
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable, "2", new ExternalInterfaceHandler.ReceivedCallBack(InAppPurchase));
            }
            else if (item.name == "BuyCoins3")
            {
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable, "3", new ExternalInterfaceHandler.ReceivedCallBack(InAppPurchase));
            }
            else if (item.name == "BuyCoins4")
            {
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable, "4", new ExternalInterfaceHandler.ReceivedCallBack(InAppPurchase));
            }
            else if (item.name == "BuyTicket1")
            {
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable, "5", new ExternalInterfaceHandler.ReceivedCallBack(InAppPurchase));
            }
            else if (item.name == "BuyTicket2")
            {
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable, "6", new ExternalInterfaceHandler.ReceivedCallBack(InAppPurchase));
            }
            else if (item.name == "BuyTicket3")
            {
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable, "7", new ExternalInterfaceHandler.ReceivedCallBack(InAppPurchase));
            }
            else if (item.name == "BuyTicket4")
            {
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable, "8", new ExternalInterfaceHandler.ReceivedCallBack(InAppPurchase));
            }

        }

         
	}
	#endregion

	#region OnEntryAnimationCompleted
	public override void OnEntryAnimationCompleted ()
	{
		// The coin and ticket display is looked up only after the entry animation finishes, so a
		// purchase reply that arrives earlier finds it unset.
		MainPageHomeRunDerby();
	}

    private void MainPageHomeRunDerby()
    {
        _MainMenuPageManagerHomeRunDerby = GameObject.Find("TicketsandCoinInfo").GetComponent<MainMenuPageManagerHomeRunDerby>();
    }
    #endregion


    /// <summary>
    /// Receives the request type, the id that was sent and a status text; only the exact string
    /// true counts as success, and any other status changes nothing.
    /// </summary>
    private void InAppPurchase(eEXTERNAL_REQ_TYPE reqType, string requestedId, string receivedStatus)
    {
        Debug.Log("InAppPurchase().....Data Received..." + receivedStatus);
        switch (reqType)
        {

            case eEXTERNAL_REQ_TYPE.InAppConsumable:

                if (receivedStatus == "true")          //Purchase sucess
                {
                    // Ids 1 to 4 add 1000, 3450, 6500 and 15000 coins, and ids 5 to 8 add 40, 130,
                    // 250 and 550 tickets; each grant then refreshes the coin and ticket display.
                    // An id outside 1 to 8 grants nothing.
                    switch (requestedId)
                    {
                        case "1":
                            _LevelProgressionManager.UpgrateCoins(1000, true);
                            _MainMenuPageManagerHomeRunDerby.CoinAndTicketInit();
                            break;
                        case "2":
                            _LevelProgressionManager.UpgrateCoins(3450, true);
                            _MainMenuPageManagerHomeRunDerby.CoinAndTicketInit();
                            break;
                        case "3":
                            _LevelProgressionManager.UpgrateCoins(6500, true);
                            _MainMenuPageManagerHomeRunDerby.CoinAndTicketInit();
                            break;
                        case "4":
                            _LevelProgressionManager.UpgrateCoins(15000, true);
                            _MainMenuPageManagerHomeRunDerby.CoinAndTicketInit();
                            break;
                        case "5":
                            _LevelProgressionManager.UpgrateTickets(40, true);
                            _MainMenuPageManagerHomeRunDerby.CoinAndTicketInit();
                            break;
                        case "6":
                            _LevelProgressionManager.UpgrateTickets(130, true);
                            _MainMenuPageManagerHomeRunDerby.CoinAndTicketInit();
                            break;
                        case "7":
                            _LevelProgressionManager.UpgrateTickets(250, true);
                            _MainMenuPageManagerHomeRunDerby.CoinAndTicketInit();
                            break;
                        case "8":
                            _LevelProgressionManager.UpgrateTickets(550, true);
                            _MainMenuPageManagerHomeRunDerby.CoinAndTicketInit();
                            break;
                    }
                }
                else
                {
                }

                break;
            // Non-consumable replies only log; this path grants no currency.
            case eEXTERNAL_REQ_TYPE.InAppNonConsumable:
                if (receivedStatus == "true")          //Purchase sucess
                {
                    switch (requestedId)
                    {
                        case "1":
                            print("Purchase");
                            break;
                        case "2":
                            Debug.Log("InAppNonConsumable: Request 1 completed");
                            break;
                        case "3":
                            break;
                    }
                }
                else
                {
                }

                break;



            // Any other request type only logs.
            default:
                Debug.Log("InAppPurchase()....Invalid received Data");
                break;
        }
    }

    private void GetInAppData(eEXTERNAL_REQ_TYPE reqType, string requestedId, string receivedStatus)
    {
        Application.runInBackground = false;

        switch (reqType)
        {
            case eEXTERNAL_REQ_TYPE.GetInAppData:
                break;

            default:
                Debug.Log("GetInAppData()....Invalid received Data");
                break;
        }
    }

    public override void OnBackButton()
    {
        // Same routing as the Exit item, so keep the two switches in step. Unlike Exit, the back
        // key plays no selection sound and does not check meState.
        switch (GameStatesmanager.instance._ShopPageType)
        {
            case GameStatesmanager.ShopPageType.None:
                _screenManager.LoadScreen("MainPageHomeRunDerbySecondary");
                GameHandler.Instance._MainScreenManager.LoadScreen("MainPageHomeRunDerby");
                GameStatesmanager.instance._ShopPageType = GameStatesmanager.ShopPageType.None;
                GameStatesmanager.instance._GamePage = GameStatesmanager.GamePage.Main;
                break;
            case GameStatesmanager.ShopPageType.FromGlove:
                GameHandler.Instance._MainScreenManager.LoadScreen("MainPageHomeRunDerby");
                _screenManager.LoadScreen("Glove");
                GameStatesmanager.instance._ShopPageType = GameStatesmanager.ShopPageType.None;
                break;
            case GameStatesmanager.ShopPageType.FromHandCannon:
                GameHandler.Instance._MainScreenManager.LoadScreen("MainPageHomeRunDerby");
                _screenManager.LoadScreen("HandCannon");
                 GameStatesmanager.instance._ShopPageType = GameStatesmanager.ShopPageType.None;
                break;
            case GameStatesmanager.ShopPageType.FromLevelSelect:
                _screenManager.LoadScreen("LevelSelect");
                GameHandler.Instance._MainScreenManager.LoadScreen("MainPageHomeRunDerby");
                GameStatesmanager.instance._ShopPageType = GameStatesmanager.ShopPageType.None;
                break;
        }
    }
    private void MacStartLoadingScreen(string index)
    {
       
        
    }
}
