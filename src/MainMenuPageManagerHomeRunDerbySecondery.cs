/*
 * Runs the secondary main menu. Awake hides the three back-to-menu objects. Start shows or hides
 * the remove-ads, sign-in and back-to-menu widgets by build type, destroys the loading image
 * object and marks the page as "Main". Play, Derby and ClassicMode set the game mode and
 * multiplier, then GoOnGamePlay either sends the player to the tutorial or starts the mode.
 * Purchases, sign-in, scores and achievements go through ExternalInterfaceHandler.SendRequest, and
 * the callbacks update the remove-ads flag and the sign-in text pair.
 */
using UnityEngine;
public class MainMenuPageManagerHomeRunDerbySecondery : GUIItemsManager {
    /// <summary>
    /// The remove-ads button: shown for the free build types and hidden for the others, or whenever
    /// the saved Removeads flag is 1.
    /// </summary>
    public GameObject _removeads;
    public GameObject _Signintext;
    public GameObject _Signouttext;
    public GameObject _Googlesign;

    [SerializeField]
    private GameObject BackToMenuBtn;

    [SerializeField]
    private GameObject BackToMenuTxt;

    [SerializeField]
    private GameObject BackToMenuTxtShadow;
    /// <summary>
    /// Hides the back-to-menu trio first, so only the CustomWithQuit case in Start turns it back
    /// on; the null checks let a scene leave these objects unassigned.
    /// </summary>
    void Awake()
    {
        if (BackToMenuBtn!= null)
        {
            BackToMenuBtn.SetActive(false);
        }
        if (BackToMenuTxt!= null)
        {
            BackToMenuTxt.SetActive(false);
        }
        if (BackToMenuTxtShadow!= null)
        {
            BackToMenuTxtShadow.SetActive(false);
        }
    }
    void Start() {
        // Each listed build type sets the same four widgets; a type not listed leaves them in
        // their scene state.
        switch (ExternalInterfaceHandler.Instance.BuildType) {
            case eEXTERNAL_Build_Type.Free:
                _removeads.SetActive(true);
                _Signintext.SetActive(false);
                _Signouttext.SetActive(false);
                _Googlesign.SetActive(false);
                break;
            case eEXTERNAL_Build_Type.Premium:
                _removeads.SetActive(false);

                _Signintext.SetActive(true);
                _Signouttext.SetActive(true);
                _Googlesign.SetActive(true);
                // Premium first shows both sign texts, then this call leaves only the one that
                // matches the current sign-in state.
                SwitchGoogleSignText();
                break;
            case eEXTERNAL_Build_Type.Custom:
                _removeads.SetActive(false);
                _Googlesign.SetActive(false);
                _Signintext.SetActive(false);
                _Signouttext.SetActive(false);
                break;
            case eEXTERNAL_Build_Type.CustomWithQuit:
                _removeads.SetActive(false);
                _Googlesign.SetActive(false);
                _Signintext.SetActive(false);
                _Signouttext.SetActive(false);
                if (BackToMenuBtn != null)
                {
                    BackToMenuBtn.SetActive(true);
                }
                if (BackToMenuTxt != null)
                {
                    BackToMenuTxt.SetActive(true);
                }
                if (BackToMenuTxtShadow != null)
                {
                    BackToMenuTxtShadow.SetActive(true);
                }
                break;
            case eEXTERNAL_Build_Type.FreeWithAlphonso:
                _removeads.SetActive(true);
                _Signintext.SetActive(false);
                _Signouttext.SetActive(false);
                _Googlesign.SetActive(false);
                break;
        }
        // Removes the object named LoadingImage once the main page starts.
        Destroy(GameObject.Find("LoadingImage"));
        Init();
        GameStatesmanager.instance.pagename = "Main";
        // A saved flag of 1 hides the remove-ads button even for the free build types set above.
        if (PlayerPrefs.GetInt("Removeads") == 1) {
            if (_removeads != null)
                _removeads.SetActive(false);
        }
    }

    /// <summary>
    /// Gets event by click and selection
    /// </summary>
    /// <param name="item"></param>
    public override void OnSelectedEvent(GUIItem item) {
        if (meState == eGUI_ITEMS_MANAGER_STATE.Settled) {
            // The click sound plays for every press while Settled, even for names that match no
            // branch.
            SoundManagerHomeRunDerby.instance.SfxSwitch();
            if (item.name == "Gloves") {
                _screenManager.LoadScreen("Glove");
            }
            else if (item.name == "Bat") {
                _screenManager.LoadScreen("HandCannon");
            }
            else if (item.name == "Setting") {
                if (ExternalInterfaceHandler.Instance.BuildType == eEXTERNAL_Build_Type.FreeWithAlphonso)
                    _screenManager.LoadScreen("SettingPageWithAlphonso");
                else
                    _screenManager.LoadScreen("SettingPage");
                // Records Main as the origin of the settings page and clears GamePage.
                GameStatesmanager.instance._Pagename = GameStatesmanager.eSettingfrom.Main;
                GameStatesmanager.instance._GamePage = GameStatesmanager.GamePage.None;

            }
            else if (item.name == "Play") {
                GameManagerHomeRunDerby.instance._GameMode = GameManagerHomeRunDerby.GameMode.Arcade;
                // Arcade and Classic show the multiplier; Derby hides it.
                GameStatesmanager.instance._Multiplier.SetActive(true);
                GameStatesmanager.instance._GamePage = GameStatesmanager.GamePage.None;
                GoOnGamePlay("Arcade");
            }
            else if (item.name == "Derby") {
                GameManagerHomeRunDerby.instance._GameMode = GameManagerHomeRunDerby.GameMode.Derby;
                GameStatesmanager.instance._Multiplier.SetActive(false);
                GameStatesmanager.instance._GamePage = GameStatesmanager.GamePage.None;
                GoOnGamePlay("Derby");
            }
            else if (item.name == "ClassicMode") {
                GameManagerHomeRunDerby.instance._GameMode = GameManagerHomeRunDerby.GameMode.Classic;
                GameStatesmanager.instance._Multiplier.SetActive(true);
                GameStatesmanager.instance._GamePage = GameStatesmanager.GamePage.None;
                GoOnGamePlay("Classic");
            }
            else if (item.name == "HowToPlay") {
                // Marks that the tutorial was opened from the main page.
                GameManagerHomeRunDerby.instance.Tutorialfrommain = true;
                _screenManager.LoadScreen("HowToPlay1HomeRunDerby");
            }
            else if (item.name == "CreditPage") {
                _screenManager.LoadScreen("CreditPage");
            }
            else if (item.name == "removeadsbutton") {
                // Requests non-consumable product "1"; InAppPurchase maps a successful reply for
                // that id to RemoveAdsUpdate.
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppNonConsumable, "1", new ExternalInterfaceHandler.ReceivedCallBack(InAppPurchase));
            }
            else if (item.name == "LeaderBoard") {
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Score, "1", new ExternalInterfaceHandler.ReceivedCallBack(SignInCallBack));
            }
            else if (item.name == "Achievement") {
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Achievement, string.Empty, new ExternalInterfaceHandler.ReceivedCallBack(SignInCallBack));
            }
            else if (item.name == "GoogleSign") {
                // Works as a toggle: a signed-in user is signed out, otherwise sign-in is
                // requested; SignInCallBack then refreshes the text pair.
                if (ExternalInterfaceHandler.Instance.IsUserSignedIn) {
                    ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.SignOut, string.Empty, new ExternalInterfaceHandler.ReceivedCallBack(SignInCallBack));
                }
                else {
                    ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.SignIn, string.Empty, new ExternalInterfaceHandler.ReceivedCallBack(SignInCallBack));
                }
               
            }
            else if (item.name == "BackToMenuBtnPlay")
            {
                // Passes no callback, so no reply is handled here.
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.ApplicationQuit, string.Empty, null);
            }
        }
    }

    /// <summary>
    /// When Tutorialpage is set, every mode goes to the tutorial and the mode string is ignored.
    /// Otherwise Arcade and Classic run identical steps, Derby only opens LevelSelect, and an
    /// unknown string does nothing.
    /// </summary>
    void GoOnGamePlay(string mode) {

        if (GameManagerHomeRunDerby.instance.Tutorialpage) {
            GameHandler.Instance._MainScreenManager.LoadScreen("EmptyScreen");
            _screenManager.LoadScreen("HowToPlay1HomeRunDerby");

        }
        else {

            switch (mode) {
                case "Arcade":
                    // Closes the screen manager found by the name "ScreenManager", then loads the
                    // countdown on this page's manager.
                    GameObject.Find("ScreenManager").GetComponent<ScreenManager>().closeScreenManager();
                    _screenManager.LoadScreen("CountDown3");
                    CameraEnableDisableHomeRunDerby.instance.CameraEnableDisableGamePlay(false);
                    PlayerWalkHomeRunDerby.instance._walk = PlayerWalkHomeRunDerby.Walk.WalkEnable;
                    AnimationHandlerHomeRunDerby.instance.BatterWalkAnimation();
                    // Music is switched off, then on with both values of the second flag.
                    GameManagerHomeRunDerby.instance.BgMusicOnOff(false, false);
                    GameManagerHomeRunDerby.instance.BgMusicOnOff(true, false);
                    GameManagerHomeRunDerby.instance.BgMusicOnOff(true, true);
                    break;
                case "Classic":
                    GameObject.Find("ScreenManager").GetComponent<ScreenManager>().closeScreenManager();
                    _screenManager.LoadScreen("CountDown3");
                    CameraEnableDisableHomeRunDerby.instance.CameraEnableDisableGamePlay(false);
                    PlayerWalkHomeRunDerby.instance._walk = PlayerWalkHomeRunDerby.Walk.WalkEnable;
                    AnimationHandlerHomeRunDerby.instance.BatterWalkAnimation();
                    GameManagerHomeRunDerby.instance.BgMusicOnOff(false, false);
                    GameManagerHomeRunDerby.instance.BgMusicOnOff(true, false);
                    GameManagerHomeRunDerby.instance.BgMusicOnOff(true, true);
                    break;
                case "Derby":
                    _screenManager.LoadScreen("LevelSelect");

                    break;
            }
        }
      
    }
    
    //Signin Call
    void SignInCallBack(eEXTERNAL_REQ_TYPE pReqType, string pData, string pStatus) {
        // Refreshes the text pair after any reply, whatever its status.
        SwitchGoogleSignText();
    }
    void InAppPurchase(eEXTERNAL_REQ_TYPE reqType, string requestedId, string receivedStatus) {

        // Stops the loading screen first, for every reply, including failures.
        ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.StopLoadingScreen, string.Empty, null);
        switch (reqType) {
            case eEXTERNAL_REQ_TYPE.InAppConsumable:
                if (receivedStatus == "true") {
                    // A successful consumable reply with id "1" changes nothing here.
                    switch (requestedId) {
                        case "1":
                            break;
                    }
                }
                else {
                }
                break;
            case eEXTERNAL_REQ_TYPE.InAppNonConsumable:
                if (receivedStatus == "true") {
                    switch (requestedId) {
                        case "1":
                            // Only id "1" changes state; "2" logs and "3" does nothing.
                            RemoveAdsUpdate();
                            break;
                        case "2":
                            Debug.Log("InAppNonConsumable: Request 1 completed");
                            break;
                        case "3":
                            break;
                    }
                }
                else {
                }
                break;
            default:
                Debug.Log("InAppPurchase()....Invalid received Data");
                break;
        }
    }
    void RemoveAdsUpdate() {
        // Saves the flag that Start checks, so the button stays hidden on later launches.
        PlayerPrefs.SetInt("Removeads", 1);
        _removeads.SetActive(false);
     }
    public override void OnBackButton() {
        // Back on the main page asks the external side to quit the app.
        ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.ApplicationQuit, string.Empty, null);
    }

    /// <summary>
    /// Uses both text objects; it is called from Start for Premium builds and after every sign-in
    /// reply.
    /// </summary>
    void SwitchGoogleSignText() {
        if (ExternalInterfaceHandler.Instance.IsUserSignedIn) {
            _Signintext.SetActive(false);
            _Signouttext.SetActive(true);
        }
        else {
            _Signintext.SetActive(true);
            _Signouttext.SetActive(false);
        }
    }
}
