/*
 * Runs a timed popup. Start fills in its text and, for level results, updates the per-difficulty
 * level counters. Update then keeps the popup fully shown for _TimeInterval seconds, fades every
 * texture and text, and destroys it. Level popups hand over to GameOverHomeRunDerbySecondMode when
 * they end, and a result popup can be skipped early by a click or by its Result item. The whoosp
 * and Multiplier types set GameStatesmanager._Whoospopupcount, and the destruction of any popup
 * resets it to 0.
 */
using UnityEngine;

public class PopUpManagerHomeRunDerby : GUIItemsManager {

    float mfStartTime;
    public AudioClip _ButtonClick;
    Transform mytransform;
    public GUITexture[] _PopUp;
    public GUIText[] _PopUpText;
    public bool _LevelPopUp,_resultpopup;
   
    Vector4 mPopUpColor, mPopUpTextColor;
    public enum PopUpType
    {
        None,
        LevelComplited,
        LevelFailed,
        Multiplier,
        whoosp,
        NotEnoughCoins
    }
    public PopUpType _PopUpType;
    public bool _PopUpSound;
    public enum Move
    {
        None,
        Up
    }
    public Move _Move;
 
    public float _TimeInterval = 2;
    public float _TimeIntervalForDestroy = 3;
    /// <summary>
    /// Start overwrites this with 0.5, so fading begins from half opacity, not from 1.
    /// </summary>
    float mfAlphaValue=1;
    public float _FadeOutSpeed = 1.5f;

   
    void Awake()
    {
        if (_PopUpType == PopUpType.whoosp)
        {
            GameStatesmanager.instance._Whoospopupcount = 1;
        }
        else if (_PopUpType == PopUpType.NotEnoughCoins)
        {
            // Both screen managers ignore input until EnableBackInput runs _TimeInterval + 0.5
            // seconds later, for example 2.5 s with the default 2. Update destroys this type only
            // at _TimeInterval + 2, so input returns before the popup goes.
            GameHandler.Instance._SecondryScreenManager.DisableInput();
            GameHandler.Instance._MainScreenManager.DisableInput();

            Invoke("EnableBackInput", _TimeInterval + .5f);
        }
    }
	void Start () {
        Init();
        if (_resultpopup)
        {
            GameStatesmanager.instance._isDerbyGameover = true;
        }

        mytransform = this.transform;
        mfStartTime = Time.time;
        mfAlphaValue = 0.5f;
        switch (_PopUpType)
        {
            case PopUpType.LevelComplited:
                switch (GameStatesmanager.instance._GameLevel)
                {
                    case GameStatesmanager.GameLevel.Easy:
                        // Shows the stored count plus one and saves that new count before the
                        // achievement check; for example, EasyLevelCount 4 shows 5 and saves 5.
                        _PopUpText[0].text = (PlayerPrefs.GetInt("EasyLevelCount") + 1).ToString();
                        PlayerPrefs.SetInt("EasyLevelCount", PlayerPrefs.GetInt("EasyLevelCount") + 1);
                        AchievementHandler.instance.CheckForAchivements("EasyLevelAchievement");
                        break;
                    case GameStatesmanager.GameLevel.Medium:
                        _PopUpText[0].text = (PlayerPrefs.GetInt("MediumLevelCount") + 1).ToString();
                        PlayerPrefs.SetInt("MediumLevelCount", PlayerPrefs.GetInt("MediumLevelCount") + 1);
                        AchievementHandler.instance.CheckForAchivements("MediumLevelAchievement");
                        break;
                    case GameStatesmanager.GameLevel.Hard:
                        _PopUpText[0].text = (PlayerPrefs.GetInt("HardLevelCount") + 1).ToString();
                        PlayerPrefs.SetInt("HardLevelCount", PlayerPrefs.GetInt("HardLevelCount") + 1);
                        AchievementHandler.instance.CheckForAchivements("HardLevelAchievement");
                        break;
                }
                break;
            case PopUpType.LevelFailed:
                switch (GameStatesmanager.instance._GameLevel)
                {
                    case GameStatesmanager.GameLevel.Easy:
                        // A failed level shows the same next number but saves nothing, so the
                        // counters rise only on completion.
                        _PopUpText[0].text = (PlayerPrefs.GetInt("EasyLevelCount") + 1).ToString();
                        break;
                    case GameStatesmanager.GameLevel.Medium:
                        _PopUpText[0].text = (PlayerPrefs.GetInt("MediumLevelCount") + 1).ToString();
                        break;
                    case GameStatesmanager.GameLevel.Hard:
                        _PopUpText[0].text = (PlayerPrefs.GetInt("HardLevelCount") + 1).ToString();
                        break;
                }
                break;
        }
    }
	void Update () {
        if (Time.time - mfStartTime > _TimeInterval)
        {
            // Alpha falls by _FadeOutSpeed per second from 0.5; with the default 1.5 it reaches 0
            // about a third of a second after _TimeInterval.
            mfAlphaValue -= _FadeOutSpeed * Time.deltaTime;
            for (int i = 0; i < _PopUp.Length; i++)
            {
                mPopUpColor.Set(_PopUp[i].color.r, _PopUp[i].color.g, _PopUp[i].color.b, mfAlphaValue);
                _PopUp[i].color = mPopUpColor;
            }
            for (int i = 0; i < _PopUpText.Length; i++)
            {
                mPopUpTextColor.Set(_PopUpText[i].color.r, _PopUpText[i].color.g, _PopUpText[i].color.b, mfAlphaValue);
                _PopUpText[i].color = mPopUpTextColor;
            }
            // This repeats the outer time test, so for the two level types it is true on the first
            // frame past _TimeInterval, and the popup switches screens and is removed then; other
            // types keep fading until _TimeInterval + 2.
            if (Time.time - mfStartTime > _TimeInterval && (_PopUpType == PopUpType.LevelComplited || _PopUpType == PopUpType.LevelFailed))
            {
                GameObject.Find("ScreenManagerSecondery").GetComponent<ScreenManager>().LoadScreen("GameOverHomeRunDerbySecondMode");
                Destroy(gameObject);
            }
            else if (Time.time - mfStartTime > _TimeInterval + 2)
            {
                Destroy(gameObject);
            }
        }
        else
        {
            // Before the fade starts, a primary click skips a result popup straight to the
            // game-over screen.
            if (Input.GetMouseButtonDown(0)&& _resultpopup)
            {
                GameObject.Find("ScreenManagerSecondery").GetComponent<ScreenManager>().LoadScreen("GameOverHomeRunDerbySecondMode");
                Destroy(gameObject);
            }
        }
        if (_Move == Move.Up)
        {
            // Translate works in local space by default and moves the popup up 0.3 units per
            // second while _Move is Up.
            mytransform.Translate(0, 0.3f * Time.deltaTime, 0);
        }
    }


    #region On Selected Event
    public override void OnSelectedEvent(GUIItem item)
    {
        if (meState == eGUI_ITEMS_MANAGER_STATE.Settled)
        {
            if (PlayerPrefs.GetInt("SFX") == 0)
            {
                SoundManagerHomeRunDerby.instance.SfxSwitch();
            }
            if (item.name == "Result")
            {
                // Destroy takes effect at the end of the frame, so the screen load on the next
                // line still runs.
                Destroy(gameObject);
                GameObject.Find("ScreenManagerSecondery").GetComponent<ScreenManager>().LoadScreen("GameOverHomeRunDerbySecondMode");
            }
        }
    }
    #endregion

    #region OnEntryAnimationCompleted
    public override void OnEntryAnimationCompleted()
    {
        if (_PopUpType == PopUpType.Multiplier)
        {
            GameStatesmanager.instance._Whoospopupcount = 2;
        }

        if (_PopUpSound)
        {
            SoundManagerHomeRunDerby.instance.PublicPopUpSound();
            // Upward movement starts only here, after the entry animation, and only for popups
            // with _PopUpSound set.
            _Move = Move.Up;
        }

    }
    #endregion
    #region GUITextAccordingToState
    /// <summary>
    /// Changing GUI Text As Per Player State
    /// </summary>
    public void GUITextAccordingToState(string psTextOnPopUp)
    {
            // Requires at least one entry in _PopUpText.
            _PopUpText[0].text = psTextOnPopUp;
    }
    #endregion

    void OnDestroy()
    {
        // The destruction of any popup clears the counter, whatever type set it.
        GameStatesmanager.instance._Whoospopupcount = 0;
    }

    private void EnableBackInput()
    {
        GameHandler.Instance._SecondryScreenManager.EnableInput();
        GameHandler.Instance._MainScreenManager.EnableInput();
    }

}
