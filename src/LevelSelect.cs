/*
 * Drives the Derby difficulty picker. It shows a counter for each difficulty from player prefs and
 * sends each button press to another screen or to an external request. For the Play buttons it
 * charges tickets before starting a Derby round. Start must run first, because it finds the
 * LevelProgressionManager and DerbyLevelMode that LoadLevel relies on. OnSelectedEvent looks up
 * the main-menu manager on each press so that LoadLevel can refresh its coin and ticket labels.
 */
using UnityEngine;


public class LevelSelect : GUIItemsManager {

    /// <summary>
    /// Labels for the three difficulty counters; SetGUIValueInit fills them once, from Start.
    /// </summary>
    public GUIText _LevelEasyCount;
    public GUIText _LevelMediumCount;
    public GUIText _LevelHardCount;
    /// <summary>
    /// Public, but Start overwrites it with a scene lookup of the object named "LevelProgression",
    /// so any inspector value is replaced.
    /// </summary>
    public LevelProgressionManager _LevelProgressionManager;
    public MainMenuPageManagerHomeRunDerby _MainMenuPageManagerHomeRunDerby;
    public Transform _NoTicketsPopUp;

    float mf_Time;
    public DerbyLevelMode _DerbyLevelMode;
    public float _PopUpTimeInterval = 2.2f;
    // Use this for initialization
    void Start() {
        Init();
        // Records this page so the ticket and coin buttons in MainMenuPageManagerHomeRunDerby map
        // "LevelSelect" to ShopPageType.FromLevelSelect.
        GameStatesmanager.instance.pagename = "LevelSelect";
        // Found by object name; if no object has that name, GameObject.Find returns null and
        // GetComponent throws.
        _LevelProgressionManager = GameObject.Find("LevelProgression").GetComponent<LevelProgressionManager>();
        _DerbyLevelMode = GameObject.Find("DerbyLevelMode").GetComponent<DerbyLevelMode>();
        SetGUIValueInit();
    }

    /// <summary>
    /// Gets event by click and selection
    /// </summary>
    /// <param name="item"></param>
    public override void OnSelectedEvent(GUIItem item) {
        // Looked up on every press, even before the state check, so LoadLevel can call
        // CoinAndTicketInit on the current instance.
        _MainMenuPageManagerHomeRunDerby = GameObject.Find("MainPageHomeRunDerby").GetComponent<MainMenuPageManagerHomeRunDerby>();
        // Presses are ignored unless the manager state is Settled.
        if (meState == eGUI_ITEMS_MANAGER_STATE.Settled) {
            SoundManagerHomeRunDerby.instance.SfxSwitch();
            if (item.name == "PlayEasy") {
                // The arguments are the level type and the ticket price: Easy is type 1 at 10
                // tickets, Medium type 2 at 25, Hard type 3 at 50.
                LoadLevel(1, 10);
            }
            else if (item.name == "PlayMedium") {
                LoadLevel(2, 25);

            }
            else if (item.name == "PlayHard") {
                LoadLevel(3, 50);
            }
            else if (item.name == "Hand Cannon") {
                _screenManager.LoadScreen("HandCannonFromDerby");
            }
            else if (item.name == "Exit") {
                // When this flag is set, a full load of scene index 1 happens instead of returning
                // to the secondary main page.
                if (GameStatesmanager.instance._RetryfromDerby) {
                    Application.LoadLevel(1);
                }
                else {
                    _screenManager.LoadScreen("MainPageHomeRunDerbySecondary");
                    GameStatesmanager.instance._GamePage = GameStatesmanager.GamePage.Main;
                }
            }
            else if (item.name == "Bat") {
                // Sets the shared flag that the equipment screen was opened from level select
                // before loading it.
                GameStatesmanager.instance._fromlevelselect = true;
                _screenManager.LoadScreen("HandCannon");
            }
            else if (item.name == "Gloves") {
                GameStatesmanager.instance._fromlevelselect = true;
                _screenManager.LoadScreen("Glove");
            }
            else if (item.name == "Setting") {
                // Stored before the settings screen loads, so that page can read where it was
                // opened from.
                GameStatesmanager.instance._Pagename = GameStatesmanager.eSettingfrom.LevelSelect;
                if (ExternalInterfaceHandler.Instance.BuildType == eEXTERNAL_Build_Type.FreeWithAlphonso)
                    _screenManager.LoadScreen("SettingPageWithAlphonso");
                else
                    _screenManager.LoadScreen("SettingPage");
            }
            else if (item.name == "Achievement") {
                // The reply goes to SignInCallBack, which ignores it.
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Achievement, string.Empty, new ExternalInterfaceHandler.ReceivedCallBack(SignInCallBack));
            }
            else if (item.name == "LeaderBoard") {
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Score, "1", new ExternalInterfaceHandler.ReceivedCallBack(SignInCallBack));
            }
        }
    }
    //Signin Call
    void SignInCallBack(eEXTERNAL_REQ_TYPE pReqType, string pData, string pStatus) {

    }
    //Instigating The Text On Init
    void SetGUIValueInit() {
        // Each stored count is shown plus one, so a saved 0 or a missing key (GetInt returns 0)
        // displays "1".
        _LevelEasyCount.text = (PlayerPrefs.GetInt("EasyLevelCount") + 1).ToString();
        _LevelMediumCount.text = (PlayerPrefs.GetInt("MediumLevelCount") + 1).ToString();
        _LevelHardCount.text = (PlayerPrefs.GetInt("HardLevelCount") + 1).ToString();
    }

    /// <summary>
    /// Level Loads Upss Tickets
    /// </summary>
    /// <param name="pLevelType"></param>
    void LoadLevel(int pLevelType, int pTicketValue) {
        switch (pLevelType) {
            case 1:
                if (_LevelProgressionManager._TotalTickets >= pTicketValue) {
                GameStatesmanager.instance._GameLevel = GameStatesmanager.GameLevel.Easy;
                // The deducted literal matches the price the caller passes for this case (10), so
                // a price change must update both.
                _LevelProgressionManager.UpgrateTickets(-10, true);
                    // Background music is switched off and then on again before the round starts.
                    GameManagerHomeRunDerby.instance.BgMusicOnOff(false, false);
                    GameManagerHomeRunDerby.instance.BgMusicOnOff(true, true);
                } else {
                    _screenManager.LoadScreen("NoMoreTicketspopup");
                    return;
                }
                break;
            case 2:
                if (_LevelProgressionManager._TotalTickets >= pTicketValue) {
                GameStatesmanager.instance._GameLevel = GameStatesmanager.GameLevel.Medium;
                _LevelProgressionManager.UpgrateTickets(-25, true);
                    GameManagerHomeRunDerby.instance.BgMusicOnOff(false, false);
                    GameManagerHomeRunDerby.instance.BgMusicOnOff(true, true);
                } else {
                    _screenManager.LoadScreen("NoMoreTicketspopup");
                    return;
                }
                break;
            case 3:
                if (_LevelProgressionManager._TotalTickets >= pTicketValue) {
                GameStatesmanager.instance._GameLevel = GameStatesmanager.GameLevel.Hard;
                _LevelProgressionManager.UpgrateTickets(-50, true);
                    GameManagerHomeRunDerby.instance.BgMusicOnOff(false, false);
                    GameManagerHomeRunDerby.instance.BgMusicOnOff(true, true);
                } else {
                    _screenManager.LoadScreen("NoMoreTicketspopup");
                    return;
                }
                break;

        }
        // Reached only after a successful charge, or when the level type matches no case, in which
        // case nothing is charged.
        _DerbyLevelMode.Init();
        // Refreshes the main-menu ticket label so it shows the total after the deduction.
        _MainMenuPageManagerHomeRunDerby.CoinAndTicketInit();
        // Clears the main screen manager, then loads the player data screen on this page's
        // manager.
        GameHandler.Instance._MainScreenManager.LoadScreen("EmptyScreen");
        _screenManager.LoadScreen("AIAndPlayerData1");
        GameManagerHomeRunDerby.instance._GameMode = GameManagerHomeRunDerby.GameMode.Derby;
        // Derby rounds hide the multiplier object, which the Arcade and Classic paths show.
        GameStatesmanager.instance._Multiplier.SetActive(false);
    }
    public override void OnBackButton() {
        // The back button loads scene index 0.
        Application.LoadLevel(0);
    }
}
