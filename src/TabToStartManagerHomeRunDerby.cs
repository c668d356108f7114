/*
 * Tap-to-start screen: once settled, each selection plays _ButtonClick when SFX is 0, and
 * TabToStartGame loads the GameLevelManager screen and calls CameraEnableDisableGamePlay(false).
 */
using UnityEngine;

public class TabToStartManagerHomeRunDerby : GUIItemsManager {

    public AudioClip _ButtonClick;
    void Start()
    {
        Init();
    }

    #region On Selected Event
    public override void OnSelectedEvent(GUIItem item)
    {
        if (meState == eGUI_ITEMS_MANAGER_STATE.Settled)
        {
            if (PlayerPrefs.GetInt("SFX") == 0)
            {
                AudioSource.PlayClipAtPoint(_ButtonClick, Vector3.zero);
            }
            if (item.name == "TabToStartGame" )
            {
                _screenManager.LoadScreen("GameLevelManager");
                CameraEnableDisableHomeRunDerby.instance.CameraEnableDisableGamePlay(false);
               
            }
        }
    }
    #endregion
}
