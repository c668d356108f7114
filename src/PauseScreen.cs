/*
 * Drives a settings panel that serves both as the main-menu settings page and as the in-game pause
 * menu, chosen by _SettingPage and by the object's name. Start reads Sound, SFX and Tutorialset
 * from PlayerPrefs and shows the matching toggle buttons. Each toggle selection writes a new value
 * and calls the same refresh method, so the stored value decides which button is visible.
 * OnSelectedEvent and OnBackButton move to other screens through the inherited _screenManager, and
 * on the pause page both resume into CountDown3. Start calls RaiseVolumeAtPause(false) and
 * OnExitAnimationCompleted calls it again with true.
 */
using UnityEngine;

public class PauseScreen :GUIItemsManager {

    [SerializeField]
    GameObject _SoundOn, _SoundOff,_SFXOn,_SFXOff,_TutorialOn,_Tutorialoff;
    [SerializeField]
    GameObject _GoButtonSound;
    #region settings
    [SerializeField]
    GameObject _OptOutOn, _OptOutOff;
    public enum SettingPage
    {
        SettingMain, SettingPause
    }
    [SerializeField]
    SettingPage _SettingPage;
    #endregion
    bool mbisgamequit;
    void Awake()
    {
        // The object name picks the mode: the pause menu asks the external handler for a
        // full-screen ad, and every other instance hides four platform buttons instead.
        if(transform.name=="PauseMenu")
        {
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads, "2", null);
        }
        else
        {
            // Requires a Platformtextureswitch on this object with these four references assigned;
            // GetComponent returns null otherwise and these lines throw.
            GetComponent<Platformtextureswitch>()._GoBat.SetActive(false);
            GetComponent<Platformtextureswitch>()._GoGloves.SetActive(false);
            GetComponent<Platformtextureswitch>()._Achievement.SetActive(false);
            GetComponent<Platformtextureswitch>()._Leaderboard.SetActive(false);
        }
    }
    void Start()
    {
        // The three refresh calls make the toggles match the saved values; keys that were never
        // saved read as 0.
        Init();
        GameSoundOnOff();
        GameSFXOnOff();
        Tutorialpageoff();


        if (ExternalInterfaceHandler.Instance.BuildType == eEXTERNAL_Build_Type.FreeWithAlphonso && transform.name == "SettingPageWithAlphonso")
        {
            // Polls the microphone state every 0.5 seconds, starting at once, for one build type
            // and only on the object with that name, so the opt-out buttons follow IsMicOn even
            // without a MicCallback.
            InvokeRepeating("SetMicButtonStatus", 0f, 0.5f);

        }

        ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Activate;
        // Paired with the RaiseVolumeAtPause(true) call in OnExitAnimationCompleted.
        SoundManagerHomeRunDerby.instance.RaiseVolumeAtPause(false);

        if (GameManagerHomeRunDerby.instance._GoogleSign == 1)
        {
        }
    }
    //-------------------------------------------------------
    public override void OnSelectedEvent(GUIItem item)
    {
        // The feedback runs before the Settled check, so it also happens for selections that the
        // state test below drops; on the pause page it runs only while SFX is 0.
        if (_SettingPage == SettingPage.SettingMain)
            SoundManagerHomeRunDerby.instance.SfxSwitch();
        else
        {
            if (_SettingPage == SettingPage.SettingPause && PlayerPrefs.GetInt("SFX") == 0)
            {
                Instantiate(_GoButtonSound);
            }
        }
        // Selections are acted on only when meState is Settled.
        if (meState == eGUI_ITEMS_MANAGER_STATE.Settled)
        {
            if (item.name == "Resume")
            {
                // OnBackButton repeats this three-call BgMusicOnOff sequence; keep both in the
                // same order so the Resume button and the back key behave alike.
                GameManagerHomeRunDerby.instance.BgMusicOnOff(false, false);
                GameManagerHomeRunDerby.instance.BgMusicOnOff(true, false);
                GameManagerHomeRunDerby.instance.BgMusicOnOff(true, true);

                // Each of the four HitBall cases loads CountDown3, so resuming goes through the
                // countdown whatever the ball state; a value outside these cases loads nothing.
                switch (GameManagerHomeRunDerby.instance._HitBall)
                {
                    case GameManagerHomeRunDerby.HitBall.NotHit:
                        _screenManager.LoadScreen("CountDown3");
                        break;
                    case GameManagerHomeRunDerby.HitBall.Hit:
                        _screenManager.LoadScreen("CountDown3");
                      
                        break;
                    case GameManagerHomeRunDerby.HitBall.None:
                        _screenManager.LoadScreen("CountDown3");
                        
                        break;
                    case GameManagerHomeRunDerby.HitBall.CanHit:
                        _screenManager.LoadScreen("CountDown3");
                       
                        break;
                }
            }
            else if (item.name == "Bat")
                _screenManager.LoadScreen("HandCannon");
            else if (item.name == "Gloves")
                _screenManager.LoadScreen("Glove");
            else if (item.name == "Quit")
            {
                switch (_SettingPage)
                {

                    case SettingPage.SettingMain:
                        _screenManager.LoadScreen("MainPageHomeRunDerbySecondary");
                    
                        // Marks the main page as current again, as the Main case of Back does.
                        GameStatesmanager.instance._GamePage= GameStatesmanager.GamePage.Main;
                        break;
                    case SettingPage.SettingPause:
                        mbisgamequit = true;
                        // Time.timeScale is global and stays set across a scene load, so it goes
                        // back to 1 before the current scene reloads; otherwise the reloaded game
                        // would keep whatever scale the pause left.
                        Time.timeScale = 1;
                        Application.LoadLevel(Application.loadedLevel);
                        
                        break;

                }

            }
            else if (item.name == "Credits")
            {
                _screenManager.LoadScreen("CreditPage");
            }
            else if (item.name == "SoundOn")
            {
                // Sound 1 makes GameSoundOnOff show _SoundOff, and SoundOFF stores 0, which shows
                // _SoundOn, so only the button for the opposite action is visible.
                PlayerPrefs.SetInt("Sound", 1);
                GameSoundOnOff();
            }
            else if (item.name == "SoundOFF")
            {
                PlayerPrefs.SetInt("Sound", 0);
                GameSoundOnOff();
            }
            else if (item.name == "SFXOn")
            {
                PlayerPrefs.SetInt("SFX", 1);
                GameSFXOnOff();
            }
            else if (item.name == "SFXOff")
            {
                PlayerPrefs.SetInt("SFX", 0);
                GameSFXOnOff();
            }
            else if (item.name == "Tutorialoff")
            {
                // Tutorialoff stores 0, which Tutorialpageoff maps to Tutorialpage = true;
                // Tutorialon stores 1, which maps to false.
                PlayerPrefs.SetInt("Tutorialset", 0);
                Tutorialpageoff();
            }
            else if (item.name == "Tutorialon")
            {
                PlayerPrefs.SetInt("Tutorialset", 1);
                Tutorialpageoff();
            }
            else if (item.name == "LeaderBoard")
            {
                // Leaderboard and achievement requests pass SignInCallBack, which ignores the
                // reply, so nothing on this panel changes afterwards.
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Score, "1", new ExternalInterfaceHandler.ReceivedCallBack(SignInCallBack));

            }

            else if (item.name == "Achievement")
            {
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Achievement, string.Empty, new ExternalInterfaceHandler.ReceivedCallBack(SignInCallBack));
            }
            #region SettingMenu

            // A separate if after the chain above; item names differ, so no more than one branch
            // of the method acts for a given item.
            if (item.name == "Back")
            {
                // Goes to the screen named by _Pagename; a value without a case leaves this panel
                // in place.
                switch (GameStatesmanager.instance._Pagename)
                {
                    case GameStatesmanager.eSettingfrom.ArcadeGlove:
                        _screenManager.LoadScreen("Glove");
                        break;
                    case GameStatesmanager.eSettingfrom.ArcadehandCannon:
                        _screenManager.LoadScreen("HandCannon");
                        break;
                    case GameStatesmanager.eSettingfrom.ClassicGlove:
                        _screenManager.LoadScreen("GloveFromClassic");
                        break;
                    case GameStatesmanager.eSettingfrom.ClassicHandCannon:
                        _screenManager.LoadScreen("HandCannonFromClassic");
                        break;
                    case GameStatesmanager.eSettingfrom.DerbyGlove:
                        _screenManager.LoadScreen("GloveFromDerby");
                        break;
                    case GameStatesmanager.eSettingfrom.LevelSelect:
                        _screenManager.LoadScreen("LevelSelect");
                        break;
                    case GameStatesmanager.eSettingfrom.Main:
                        _screenManager.LoadScreen("MainPageHomeRunDerbySecondary");
                        GameStatesmanager.instance._GamePage=GameStatesmanager.GamePage.Main;
                        break;
                }
            }
            #endregion

            if (item.name == "OptOutOn")
            {
                // The 1 or 0 goes out with MicStatus; MicCallback then sets the buttons from
                // IsMicOn as reported after the reply, not from the value sent.
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.MicStatus, "1", new ExternalInterfaceHandler.ReceivedCallBack(MicCallback));
                
            }
            else if (item.name == "OptOutOff")
            {
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.MicStatus, "0", new ExternalInterfaceHandler.ReceivedCallBack(MicCallback));
               
            }
            else if (item.name == "PrivacyPolicy")
            {
                // Hands the privacy policy address to the platform through Application.OpenURL.
                Application.OpenURL("https://privacy.example/policy");
            }
        }
       
    }
	//------------------------------------------
	void GameSoundOnOff()
	{
		// Values other than 0 and 1 match no case and leave both buttons and the music state as
		// they were.
		switch(PlayerPrefs.GetInt("Sound"))
		{
		case 0:
			_SoundOn.SetActive(true);
			_SoundOff.SetActive(false);
                GameManagerHomeRunDerby.instance.BgMusicOnOff(false, true);

			break;
		case 1:
			_SoundOn.SetActive(false);
			_SoundOff.SetActive(true);
                GameManagerHomeRunDerby.instance.BgMusicOnOff(false, false);

			break;
		}
	}


    void Tutorialpageoff()
    {
        // If either tutorial button is unassigned, this page has no tutorial toggle, and neither
        // the buttons nor Tutorialpage are touched.
        switch (PlayerPrefs.GetInt("Tutorialset"))
        {
            case 0:
                if(_TutorialOn!=null && _Tutorialoff!=null)
                {
                _TutorialOn.SetActive(true);
                _Tutorialoff.SetActive(false);
                GameManagerHomeRunDerby.instance.Tutorialpage = true;
                }
                break;
            case 1:
                if (_TutorialOn != null && _Tutorialoff != null)
                {
                _TutorialOn.SetActive(false);
                _Tutorialoff.SetActive(true);
                GameManagerHomeRunDerby.instance.Tutorialpage = false;
                }
                break;
        }
    }


	void GameSFXOnOff()
	{
		switch(PlayerPrefs.GetInt("SFX"))
		{
		case 0:
			_SFXOn.SetActive(true);
			_SFXOff.SetActive(false);
                // Both SFX cases call BGSFXSound on the pause page; the only difference between
                // them is which button shows.
                if (_SettingPage == SettingPage.SettingPause)
                {
                    SoundManagerHomeRunDerby.instance.BGSFXSound();
                }

			break;
		case 1:
            _SFXOn.SetActive(false);
			_SFXOff.SetActive(true);
            if (_SettingPage == SettingPage.SettingPause)
            {
                SoundManagerHomeRunDerby.instance.BGSFXSound();
            }

			break;
		}
	}

    private void MicCallback(eEXTERNAL_REQ_TYPE requestType, string requestedID, string result)
    {
        // Ignores the reply arguments and reads IsMicOn again, so the buttons show the handler's
        // current state.
        SetMicButtonStatus();
    }

    private void SetMicButtonStatus()
    {
        bool l_isMicOn = ExternalInterfaceHandler.Instance.IsMicOn;
        Debug.Log(l_isMicOn);
        if (l_isMicOn)
        {
            _OptOutOff.gameObject.SetActive(true);
            _OptOutOn.gameObject.SetActive(false);
        }
        else
        {
            _OptOutOff.gameObject.SetActive(false);
            _OptOutOn.gameObject.SetActive(true);
        }
    }
    public override void OnExitAnimationCompleted()
    {
        // Undoes the RaiseVolumeAtPause(false) call made in Start.
        SoundManagerHomeRunDerby.instance.RaiseVolumeAtPause(true);


    }
    public override void OnBackButton()
    {
        // On the pause page the back key resumes exactly as the Resume button does.
        if (_SettingPage == SettingPage.SettingPause)
        {
            GameManagerHomeRunDerby.instance.BgMusicOnOff(false, false);
            GameManagerHomeRunDerby.instance.BgMusicOnOff(true, false);
            GameManagerHomeRunDerby.instance.BgMusicOnOff(true, true);

            switch (GameManagerHomeRunDerby.instance._HitBall)
            {
                case GameManagerHomeRunDerby.HitBall.NotHit:

                    _screenManager.LoadScreen("CountDown3");
                    break;
                case GameManagerHomeRunDerby.HitBall.Hit:

                    _screenManager.LoadScreen("CountDown3");

                    break;
                case GameManagerHomeRunDerby.HitBall.None:

                    _screenManager.LoadScreen("CountDown3");

                    break;
                case GameManagerHomeRunDerby.HitBall.CanHit:

                    _screenManager.LoadScreen("CountDown3");

                    break;
            }
        }
        else
        {
                // MainPageHomeRunDerbySecondary loads first for every origin; the switch then
                // loads the origin's screen, which for Main is that same page again.
                _screenManager.LoadScreen("MainPageHomeRunDerbySecondary");
          
          
            switch (GameStatesmanager.instance._Pagename)
            {
                case GameStatesmanager.eSettingfrom.ArcadeGlove:
                    _screenManager.LoadScreen("Glove");
                    break;
                case GameStatesmanager.eSettingfrom.ArcadehandCannon:
                    _screenManager.LoadScreen("HandCannon");
                    break;
                case GameStatesmanager.eSettingfrom.ClassicGlove:
                    _screenManager.LoadScreen("GloveFromClassic");
                    break;
                case GameStatesmanager.eSettingfrom.ClassicHandCannon:
                    _screenManager.LoadScreen("HandCannonFromClassic");
                    break;
                case GameStatesmanager.eSettingfrom.DerbyGlove:
                    _screenManager.LoadScreen("GloveFromDerby");
                    break;
                case GameStatesmanager.eSettingfrom.LevelSelect:
                    _screenManager.LoadScreen("LevelSelect");
                    break;
                case GameStatesmanager.eSettingfrom.Main:
                    _screenManager.LoadScreen("MainPageHomeRunDerbySecondary");
                    GameStatesmanager.instance._GamePage = GameStatesmanager.GamePage.Main;
                    break;
            }
        }
    }
    #region Signing

    private void SignInCallBack(eEXTERNAL_REQ_TYPE pReqType, string pData, string pStatus)
    {
    }
    #endregion

}
