/*
 * Runs the top-level home page. On Start it reads the saved player name and finds the progression
 * and derby objects. It then refreshes level progression, writes the coin and ticket totals into
 * labels, and shows or hides the info widgets by build type. OnSelectedEvent maps button names to
 * screens or external requests. The ticket and coin buttons open the shop with a source type taken
 * from GameStatesmanager.pagename, which other pages set in their Start. CoinAndTicketInit is
 * public so LevelSelect and NotEnoughTickets can refresh these labels after the ticket count
 * changes.
 */
using UnityEngine;
public class MainMenuPageManagerHomeRunDerby : GUIItemsManager {

    public AudioClip _ButtonClick;
    public AudioClip _OrganSound;
    public GameObject _OrganSoundPrefab;
    public LevelProgressionManager _LevelProgressionManager;
    public GUIText _TotalCoins;
    public GUIText _TotalTickets;
    public DerbyLevelMode _DerbyLevelMode;
    public Transform _ScreenManagerSecondery;
    public GameObject _GoVideoAds;
    public GameObject _Goticketinfo;
    public GameObject _Gocoininfo;
    public GameObject _Gocoin;
    public GameObject _Goticket;
    public GUIStyle _GuiTextForText;
   
    float mf_WidthSize = Screen.width;
    float mf_HeightSize = Screen.height;

    /// <summary>
    /// This default text is replaced in Start by the value saved under "PlayerName".
    /// </summary>
    public string stringToEdit = "First Enter Your Name...........";

    void Start() {
        Init();

        stringToEdit = PlayerPrefs.GetString("PlayerName");
        _DerbyLevelMode = GameObject.Find("DerbyLevelMode").GetComponent<DerbyLevelMode>();
        _LevelProgressionManager = GameObject.Find("LevelProgression").GetComponent<LevelProgressionManager>();
        // Progression is updated with 0 and then fully refreshed before CoinAndTicketInit fills
        // the labels.
        _LevelProgressionManager.UpgrateTotalScoreForLevel(0, true);
        _LevelProgressionManager.UpgrateLevelAllThing();
       
        CoinAndTicketInit();
        // The two custom build types show the info widgets and hide the plain coin and ticket
        // icons; other builds hide the info widgets when they are assigned.
        if (ExternalInterfaceHandler.Instance.BuildType == eEXTERNAL_Build_Type.Custom || ExternalInterfaceHandler.Instance.BuildType == eEXTERNAL_Build_Type.CustomWithQuit) {

            _Goticketinfo.SetActive(true);
            _Gocoininfo.SetActive(true);
            _Gocoin.SetActive(false);
            _Goticket.SetActive(false);
        }else if (_Goticketinfo != null) {

            _Goticketinfo.SetActive(false);
            _Gocoininfo.SetActive(false);
        }

    }

    /// <summary>
    /// Gets event by click and selection
    /// </summary>
    /// <param name="item"></param>
    public override void OnSelectedEvent(GUIItem item) {
        if (meState == eGUI_ITEMS_MANAGER_STATE.Settled) {
            if (item.name == "Play") {
                // SfxSwitch is called only when the saved SFX value is 0, which is also what
                // GetInt returns when the key is missing.
                if (PlayerPrefs.GetInt("SFX") == 0) {
                    SoundManagerHomeRunDerby.instance.SfxSwitch();
                }
                _screenManager.LoadScreen("EnventryHomeRunDerby");
                // Chooses Arcade mode and shows the multiplier object, unlike the Derby press,
                // which only opens LevelSelect.
                GameManagerHomeRunDerby.instance._GameMode = GameManagerHomeRunDerby.GameMode.Arcade;
                GameStatesmanager.instance._Multiplier.SetActive(true);
            }
            else if (item.name == "Derby") {
                if (PlayerPrefs.GetInt("SFX") == 0) {
                    SoundManagerHomeRunDerby.instance.SfxSwitch();
                }
                _screenManager.LoadScreen("LevelSelect");
            }
            else if (item.name == "Setting") {
            }
            else if (item.name == "HowToPlay") {
                if (PlayerPrefs.GetInt("SFX") == 0) {
                    SoundManagerHomeRunDerby.instance.SfxSwitch();
                }
                _screenManager.LoadScreen("HowToPlay1HomeRunDerby");
            }
            else if (item.name == "Submit") {
                if (PlayerPrefs.GetInt("SFX") == 0) {
                    SoundManagerHomeRunDerby.instance.SfxSwitch();
                }
                // Copies the current name string into DerbyLevelMode; in this class stringToEdit
                // is only loaded from prefs in Start.
                _DerbyLevelMode._PlayerName = stringToEdit;
            }
            else if (item.name == "TicketsImage") {
                // The shop opens only while no CreditPage instance exists.
                if (CreditPage.instance == null) {

                    if (PlayerPrefs.GetInt("SFX") == 0) {
                        SoundManagerHomeRunDerby.instance.SfxSwitch();
                    }
                    // Maps the page name written by each page's Start to a shop type; a name that
                    // matches none leaves _ShopPageType unchanged.
                    if (GameStatesmanager.instance.pagename == "Main") {
                        GameStatesmanager.instance._ShopPageType = GameStatesmanager.ShopPageType.None;

                    }
                    else if (GameStatesmanager.instance.pagename == "Gloves") {
                        GameStatesmanager.instance._ShopPageType = GameStatesmanager.ShopPageType.FromGlove;
                    }
                    else if (GameStatesmanager.instance.pagename == "Bat") {
                        GameStatesmanager.instance._ShopPageType = GameStatesmanager.ShopPageType.FromHandCannon;
                    }
                    else if (GameStatesmanager.instance.pagename == "LevelSelect") {
                        GameStatesmanager.instance._ShopPageType = GameStatesmanager.ShopPageType.FromLevelSelect;
                    }
                    // Loads the info screen on the main screen manager and the shop on the
                    // secondary one.
                    GameHandler.Instance._MainScreenManager.LoadScreen("TicketsandCoinInfo");
                    GameHandler.Instance._SecondryScreenManager.LoadScreen("ShopPage");
                }
            }
            else if (item.name == "CoinImage") {
                // Follows the same flow as the TicketsImage branch above.
                if (CreditPage.instance == null) {

                    if (PlayerPrefs.GetInt("SFX") == 0) {
                        SoundManagerHomeRunDerby.instance.SfxSwitch();
                    }

                    if (GameStatesmanager.instance.pagename == "Main") {
                        GameStatesmanager.instance._ShopPageType = GameStatesmanager.ShopPageType.None;

                    }
                    else if (GameStatesmanager.instance.pagename == "Gloves") {
                        GameStatesmanager.instance._ShopPageType = GameStatesmanager.ShopPageType.FromGlove;
                    }
                    else if (GameStatesmanager.instance.pagename == "Bat") {
                        GameStatesmanager.instance._ShopPageType = GameStatesmanager.ShopPageType.FromHandCannon;
                    }
                    else if (GameStatesmanager.instance.pagename == "LevelSelect") {
                        GameStatesmanager.instance._ShopPageType = GameStatesmanager.ShopPageType.FromLevelSelect;
                    }
                    GameHandler.Instance._MainScreenManager.LoadScreen("TicketsandCoinInfo");
                    GameHandler.Instance._SecondryScreenManager.LoadScreen("ShopPage");
                }
            }
            else if (item.name == "watchvideos") {
                // Sends the request before the click sound; ShowVideoAds handles the reply.
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Video_Ads, string.Empty, new ExternalInterfaceHandler.ReceivedCallBack(ShowVideoAds));
                if (PlayerPrefs.GetInt("SFX") == 0) {
                    SoundManagerHomeRunDerby.instance.SfxSwitch();
                }

            }
        }
    }

    //Tickets And Coin
    public void CoinAndTicketInit() {
        // Both labels read _LevelProgressionManager, which Start assigns by lookup, so this needs
        // Start to have run.
        _TotalCoins.text = _LevelProgressionManager._TotalCoin.ToString();
        _TotalTickets.text = _LevelProgressionManager._TotalTickets.ToString();
    }
    public override void OnExitAnimationCompleted() {
        // Re-enables input on the main screen manager when this page's exit animation finishes.
        GameHandler.Instance._MainScreenManager.EnableInput();
    }


    /// <summary>
    /// Only a Show_Video_Ads reply with status "true" grants tickets; any other status does
    /// nothing, and other request types are logged.
    /// </summary>
    void ShowVideoAds(eEXTERNAL_REQ_TYPE reqType, string requestedId, string receivedStatus) {
        Debug.Log("ShowVideoAds().....Data Received..." + receivedStatus);
        switch (reqType) {
            case eEXTERNAL_REQ_TYPE.Show_Video_Ads:
                if (receivedStatus == "true") {
                    // Grants 10 tickets through the static instance, then refreshes the labels;
                    // for example, 15 tickets become 25.
                    LevelProgressionManager.instance.UpgrateTickets(10, true);
                    CoinAndTicketInit();
                }
                else {
                }
                break;
            default:
                Debug.Log("ShowVideoAds()....Invalid received Data");
                break;
        }
    }
   
}
