/*
 * A popup shown when LevelSelect cannot afford a difficulty. Awake hides the video-ad and shop
 * buttons for the two custom build types, and Start finds the progression manager and the
 * main-menu page. Shop opens the shop marked as coming from level select, No and back return to
 * LevelSelect, and a watched video grants 10 tickets and refreshes the main-menu labels. Start
 * also sets pagename to "LevelSelect", so the main-menu shop buttons treat this popup as
 * LevelSelect.
 */
using UnityEngine;

public class NotEnoughTickets : GUIItemsManager {

    public LevelProgressionManager _LevelProgressionManager;
    public MainMenuPageManagerHomeRunDerby _MainMenuPageManagerHomeRunDerby;
    public GameObject _GoVideoAds;
    public GameObject _GoShopButton;
	/// <summary>
	/// Holds the shop button position that ButtonOnDemand reads before moving the button.
	/// </summary>
	private Vector3 mvShopButtonPosition;

    void Awake() {

        // Runs in Awake, so custom builds never show these buttons.
        if (ExternalInterfaceHandler.Instance.BuildType == eEXTERNAL_Build_Type.Custom || ExternalInterfaceHandler.Instance.BuildType == eEXTERNAL_Build_Type.CustomWithQuit) {

            _GoVideoAds.SetActive(false);
            _GoShopButton.SetActive(false);
        }
    }

    void Start() {
        Init();
        GameStatesmanager.instance.pagename = "LevelSelect";
        _LevelProgressionManager = GameObject.Find("LevelProgression").GetComponent<LevelProgressionManager>();
        _MainMenuPageManagerHomeRunDerby = GameObject.Find("MainPageHomeRunDerby").GetComponent<MainMenuPageManagerHomeRunDerby>();
    }

    /// <summary>
    /// Gets event by click and selection
    /// </summary>
    /// <param name="item"></param>
    public override void OnSelectedEvent(GUIItem item) {
        if (meState == eGUI_ITEMS_MANAGER_STATE.Settled) {
            SoundManagerHomeRunDerby.instance.SfxSwitch();
            if (item.name == "Gotoshop") {
                // Marks the shop as opened from level select, then loads the info screen on the
                // main manager and the shop on this page's manager.
                GameStatesmanager.instance._ShopPageType = GameStatesmanager.ShopPageType.FromLevelSelect;
                GameHandler.Instance._MainScreenManager.LoadScreen("TicketsandCoinInfo");
                _screenManager.LoadScreen("ShopPage");
            }
            else if (item.name == "NoButton") {
                _screenManager.LoadScreen("LevelSelect");
            }
            else if (item.name == "watchvideos") {
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Video_Ads, string.Empty, new ExternalInterfaceHandler.ReceivedCallBack(ShowVideoAds));
            }
        }
    }
    /// <summary>
    /// BackButton
    /// </summary>
    public override void OnBackButton() {
        _screenManager.LoadScreen("LevelSelect");
    }
    void ShowVideoAds(eEXTERNAL_REQ_TYPE reqType, string requestedId, string receivedStatus) {
        Debug.Log("ShowVideoAds().....Data Received..." + receivedStatus);
        switch (reqType) {
            case eEXTERNAL_REQ_TYPE.Show_Video_Ads:
                if (receivedStatus == "true") {
                    // Uses the objects found in Start; for example, 5 tickets become 15, enough
                    // for Easy (10) but not Medium (25).
                    _LevelProgressionManager.UpgrateTickets(10, true);
                    _MainMenuPageManagerHomeRunDerby.CoinAndTicketInit();
                }
                else {
                }
                break;
            default:
                Debug.Log("ShowVideoAds()....Invalid received Data");
                break;
        }
    }
	
	/// <summary>
	/// Hides the video button and moves the shop button to x 0.5, keeping its y and z. It also sets
	/// the end position of both the entry and exit animations to that same point, so they finish
	/// there.
	/// </summary>
	private void ButtonOnDemand(){

		_GoVideoAds.SetActive(false);
		mvShopButtonPosition =_GoShopButton.transform.position; 
		_GoShopButton.transform.position = new Vector3(0.5f, mvShopButtonPosition.y,mvShopButtonPosition.z);
        _GoShopButton.GetComponent<MenuItemEntryAnim>()._EndPos = new Vector3(0.5f, mvShopButtonPosition.y, mvShopButtonPosition.z);
		_GoShopButton.GetComponent<MenuItemExitAnim>()._EndPos = new Vector3(0.5f, mvShopButtonPosition.y, mvShopButtonPosition.z);
	}
}
