/*
 * Drives the bracket screen of a four-round home run derby, with ten first-round slots, six
 * quarter-final slots, four semi-final slots and two final slots, whose GUI objects Start hands to
 * the DerbyLevelMode slots of the same index. The entry callback starts the current round on
 * DerbyLevelMode, scans the boards for tied scores and settles tickets and popups in the final.
 * After a coroutine's wait it shows the next round's button and decides whether the player is
 * still in. Buttons arrive through OnSelectedEvent, where the round buttons switch
 * DerbyLevelMode's round and call Play. Play either starts a countdown or, for a player who is
 * out, runs the exit and entry callbacks back to back. The shared counter _ModeValue ties the
 * steps together: AdvanceModeAndSetTextures raises it, ModeTextvalueSet turns it into a round
 * label and start button, and the tie-break lowers it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HandleAIAndPlayer : GUIItemsManager
{
	//Button
	public GameObject[] _StartButton;
	/// <summary>
	/// Each round method shows this button before calling Play. Play hides it again when the player
	/// is out of the round.
	/// </summary>
	public GameObject _PlayButton;

	/// <summary>
	/// Shown by ChangeTieBreakerTextFirstMode when the player's own row ties on round one's board.
	/// The tie scans run in the entry callback before the deferred StartCheck, so
	/// CheckInGamePlayOrNot already sees it active when it decides whether to wait.
	/// </summary>
	public GameObject _TieBreak;

	/// <summary>
	/// Round buttons for rounds one to four. InitForSetButtonActiveDeactive hides them all in
	/// Start. StartCheck and StartCheckAgain show the one for the round about to start, and the
	/// membership checks hide it again for a player who is out.
	/// </summary>
	public GameObject _FirstRound;
	public GameObject _SecondRound;
	public GameObject _ThirdRound;
	public GameObject _FourthRound;
	/// <summary>
	/// Hidden when the Tie item is pressed, which shows start button 0 in its place.
	/// </summary>
	public GameObject _TieButton;
	public GameObject _TiePlayButton;

	//Derby Mode
	public DerbyLevelMode _DerbyLevelMode;

	/// <summary>
	/// First-round board. Start, PlayerColorChange and AdvanceModeAndSetTextures each walk ten
	/// entries, and TieBreaker(5) reads up to index 9, so at least ten are needed.
	/// </summary>
	public PlayerDetails[] _PlayerDetails;

	/// <summary>
	/// Found by scene name in Start, replacing any inspector value. Play and the TieBreak button
	/// both zero its outs before a countdown.
	/// </summary>
	public ScoringHomeRunDerby _Scoring;
	/// <summary>
	/// Quarter-final, semi-final and final boards. Start and PlayerColorChange walk them with fixed
	/// counts of six, four and two, while PlayerHighLight walks each array's own length.
	/// </summary>
	public PlayerDetailsSecondRound[] _PlayerDetailsSecondRound;
	public PlayerDetailsSecondRound[] _PlayerDetailsThirdRound;
	public PlayerDetailsSecondRound[] _PlayerDetailsFourthRound;

	Transform _transform;
	public GUIText _GameWonText;

	/// <summary>
	/// Whether the player's name is among the current round's going-through slots. Only
	/// CheckInGamePlayOrNot and CheckInGamePlayOrNotAgain change it. Play reads it to choose
	/// between a countdown and skipping straight through the exit and entry callbacks.
	/// </summary>
	public enum PlayerGameState
	{
		InGameState = 0,
		OutGameState = 1 
	}
	/// <summary>
	/// Starts as InGameState, the zero value, so Play starts a countdown until a membership check
	/// has marked the player out.
	/// </summary>
	public PlayerGameState _PlayerGameState;

	/// <summary>
	/// Cloned once in Start.
	/// </summary>
	public Transform _DerbyModeGuiBg;
	/// <summary>
	/// Winner name label. The entry callback sets it in the final, CorrectPlayerPosition may
	/// overwrite it half a second later, and Wonplayerset switches on its text.
	/// </summary>
	public GUIText _WonPlayer;
	public GUIText _PlayerName;

	/// <summary>
	/// Change the Texture
	/// </summary>
	public DerbyModeTextureDataManager _DerbyModeTextureDataManager;
	public GUITexture[] _PlayerTextureNew1;
	public GUITexture[] _PlayerTextureNew2;
	public GUITexture[] _PlayerTextureNew3;
	public GUITexture[] _PlayerTextureNew4;
	public GUITexture[] _PlayerTextureNew5;
	/// <summary>
	/// Portrait source looked up by name: index 0 for Player1, 1 for Player2, 3 to 9 for Player4 to
	/// Player10, and index 2 for any other name. Wonplayerset reads index 10, so at least eleven
	/// entries are needed.
	/// </summary>
	public GUITexture[] _PlayerTexture;
	/// <summary>
	/// Winner picture, set by Wonplayerset once the final's result is known.
	/// </summary>
	public GUITexture _WonPlayerTexture;

	/// <summary>
	/// Both arrays are indexed by difficulty: 0 Easy, 1 Medium, 2 Hard. The final's ticket tables
	/// use the same index.
	/// </summary>
	public Transform[] _LevelComplitedPopUp;
	public Transform[] _LevelFailedPopUp;
	/// <summary>
	/// Set once a failed popup has been shown, so repeated membership checks on this screen
	/// instance spawn only one. Being serialized, its starting value can come from the inspector.
	/// </summary>
	[SerializeField]
	bool mLevelComplitedOrFailed = false;
	/// <summary>
	/// Set when the entry callback finds round three. From then on both start-button paths copy the
	/// name labels of semi-final slots 0 and 2 into the two final slots before StartCheck runs.
	/// </summary>
	bool mThirdRoundReached = false;
	/// <summary>
	/// PlayerHighLight compares this label's text against the exact strings ModeTextvalueSet
	/// writes, so the two must stay in step.
	/// </summary>
	public GUIText _RoundText;

	public Texture2D _HighLighted;

	/// <summary>
	/// Difficulty label, written once in Start by SetDifficultytext.
	/// </summary>
	public GUIText _gamedifficulty;

	public int _PageNumber = 1;

	void Start()
	{
		Init ();

		SetDifficultytext();


		//To Disable isDerbyGameOver
		GameStatesmanager.instance._isDerbyGameover = false;



        // Paired with disableRenderTexture in OnExitAnimationCompleted, so the render texture is
        // on while this screen is up.
        GameStatesmanager.instance.enableRenderTexture("Arrowrender");

		//Button
		InitForSetButtonActiveDeactive ();

		//Reference of derby manager
		_DerbyLevelMode = GameObject.Find ("DerbyLevelMode").GetComponent<DerbyLevelMode> ();
		// Cleared here while the bracket is on screen. The exit callback, the FirstRound button
		// and most out-of-the-round branches set it back to true.
		_DerbyLevelMode._Movement = false;

		// This name is the string the boards are compared against for colouring, highlighting,
		// tie-break offers and the membership checks.
		_PlayerName.text = _DerbyLevelMode._PlayerName;

		//Reference of scoring
		_Scoring = GameObject.Find ("Scoring").GetComponent<ScoringHomeRunDerby>();

		//Instaciate derby data
		_DerbyLevelMode.DerbyDataInit (this.gameObject);

		//Reference of transformation
		_transform = transform;
				
		//Itantiate Bg
		Instantiate (_DerbyModeGuiBg);

		// The four loops hand each bracket slot's GUI object to DerbyLevelMode's slot of the same
		// index, so later texture writes through DerbyLevelMode land on this screen's objects. The
		// counts are fixed at 10, 6, 4 and 2, so the arrays on both sides must hold at least that
		// many.
		for(int i1 = 0; i1 < 10; i1++)
		{
			_DerbyLevelMode._player[i1]._PlayerObject = _PlayerDetails[i1]._PlayerObject;
		}

		for(int i2 = 0; i2 < 6; i2++)
		{
			_DerbyLevelMode._playerSecondRound[i2]._PlayerObject = _PlayerDetailsSecondRound[i2]._PlayerObject;
		}

		for(int i3 = 0; i3 < 4; i3++)
		{
			_DerbyLevelMode._playerThirdRound[i3]._PlayerObject = _PlayerDetailsThirdRound[i3]._PlayerObject;
		}
		for(int i4 = 0; i4 < 2; i4++)
		{
			_DerbyLevelMode._playerFourthRound[i4]._PlayerObject = _PlayerDetailsFourthRound[i4]._PlayerObject;
		}
		// Sets the round label and start button from the counter as it stands on arrival, before
		// the entry callback advances it.
		ModeTextvalueSet();
	}

	//For correct the player name in four round
	void CorrectPlayerPosition()
	{

		// Runs through Invoke half a second after the entry callback, later than the coroutine's
		// StartCheck, which resumes after a zero-second wait. In round three it records the
		// final's two name labels as winner and runner-up on DerbyLevelMode.
		if(_DerbyLevelMode._Round == DerbyLevelMode.Round.Third)
		{
			_DerbyLevelMode._Winner = _PlayerDetailsFourthRound[0]._PlayerNameText.text;
			_DerbyLevelMode._Runnerup = _PlayerDetailsFourthRound[1]._PlayerNameText.text;
		}

		//Fourth Round
		if(_DerbyLevelMode._Round == DerbyLevelMode.Round.Fourth)
		{
			// Round four writes the recorded names back: slot 0 shows the winner and slot 1 the
			// runner-up, and semi-final slot 2 is also relabelled with the runner-up.
			_PlayerDetailsFourthRound[0]._PlayerNameText.text = _DerbyLevelMode._Winner;
			_PlayerDetailsFourthRound[1]._PlayerNameText.text = _DerbyLevelMode._Runnerup;
			_PlayerDetailsThirdRound[2]._PlayerNameText.text = _DerbyLevelMode._Runnerup;
			// The test is strictly less, so on equal final scores the won label keeps the slot-0
			// name set by the entry callback's greater-or-equal test. With scores 5 and 8 it
			// switches to the runner-up's name.
			if(_DerbyLevelMode._playerFourthRound[0]._PlayerScore < _DerbyLevelMode._playerFourthRound[1]._PlayerScore)
			{
				_WonPlayer.text = _DerbyLevelMode._Runnerup;
			}

			// AdvanceModeAndSetTextures also increments _ModeValue. This call and the ones in the round flow all
			// move the counter forward.
			AdvanceModeAndSetTextures();
		}
	}


	public override void OnEntryAnimationCompleted()
	{
		// Called with true here and with false in Play and the TieBreak button, when the countdown
		// takes over.
		CameraEnableDisableHomeRunDerby.instance.CameraEnableDisableGamePlay (true);

		// Stamps the round start time on DerbyLevelMode. RoundTwo to RoundFour stamp it again when
		// they switch rounds.
		_DerbyLevelMode.mf_Time = Time.time;

		switch(_DerbyLevelMode._Round)
		{
		case DerbyLevelMode.Round.First:
			// Round one's board shows the derby's names, the player's own among them.
			_DerbyLevelMode.FirstModeinit(this);
			break;
		case DerbyLevelMode.Round.Second:
			// Second, third and fourth rounds get their own init here.
			_DerbyLevelMode.SecondModeInit(this);
			break;
		case DerbyLevelMode.Round.Third:
			_DerbyLevelMode.ThirdModeInit(this);
			// Remembered for the rest of this screen's life, so later start-button presses fill
			// the final from the semi-final.
			mThirdRoundReached = true;
			break;
		case DerbyLevelMode.Round.Fourth:
			_DerbyLevelMode.FourthModeInit(this);
			
			// In the final all four start buttons are hidden. ModeTextvalueSet never activates
			// one; it only hides the others.
			StartButtonActiveDeactive(0,false);

			_GameWonText.gameObject.SetActive(true);

			//Add ticket
			if(_DerbyLevelMode._playerFourthRound[0]._PlayerScore >= _DerbyLevelMode._playerFourthRound[1]._PlayerScore)
			{

				// A difficulty outside Easy, Medium and Hard matches no case. In that case no
				// popup appears and the present round's tickets keep their earlier value.
				switch(GameStatesmanager.instance._GameLevel)
				{
				case GameStatesmanager.GameLevel.Easy:
					Instantiate(_LevelComplitedPopUp[0]);
					DerbyModeTicketsManager.m_Instance._WonTicketsAtPresentRound = DerbyModeTicketsManager.m_Instance._WonTickets[0];
					break;
				case GameStatesmanager.GameLevel.Medium:
					Instantiate(_LevelComplitedPopUp[1]);
					DerbyModeTicketsManager.m_Instance._WonTicketsAtPresentRound = DerbyModeTicketsManager.m_Instance._WonTickets[1];
					break;
				case GameStatesmanager.GameLevel.Hard:
					Instantiate(_LevelComplitedPopUp[2]);
					DerbyModeTicketsManager.m_Instance._WonTicketsAtPresentRound = DerbyModeTicketsManager.m_Instance._WonTickets[2];
					break;
				}


				_GameWonText.text = " Won ";
				// The winner's name comes from the final board's labels, not from DerbyLevelMode's
				// slot data.
				_WonPlayer.text = _PlayerDetailsFourthRound[0]._PlayerNameText.text;
			}
			else
			{
				switch(GameStatesmanager.instance._GameLevel)
				{
				case GameStatesmanager.GameLevel.Easy:
					Instantiate(_LevelFailedPopUp[0]);
					DerbyModeTicketsManager.m_Instance._WonTicketsAtPresentRound = DerbyModeTicketsManager.m_Instance._wonTicketsLossInFinal[0];
					break;
				case GameStatesmanager.GameLevel.Medium:
					Instantiate(_LevelFailedPopUp[1]);
					DerbyModeTicketsManager.m_Instance._WonTicketsAtPresentRound = DerbyModeTicketsManager.m_Instance._wonTicketsLossInFinal[1];
					break;
				case GameStatesmanager.GameLevel.Hard:
					Instantiate(_LevelFailedPopUp[2]);
					DerbyModeTicketsManager.m_Instance._WonTicketsAtPresentRound = DerbyModeTicketsManager.m_Instance._wonTicketsLossInFinal[2];
					break;
				}


				_GameWonText.text = " Won ";
				_WonPlayer.text = _PlayerDetailsFourthRound[1]._PlayerNameText.text;
			}
			// Runs after _WonPlayer is set, because it switches on that label's text.
			Wonplayerset();
			break;
		}
		
		// Tie scans for every board run on each entry, whatever the round. They cover first-round
		// slots in two groups of five (0 to 4 and 5 to 9), quarter-final slots in groups of three
		// (0 to 2 and 3 to 5), semi-final pairs (0 and 1, 2 and 3), and in round four semi-final
		// slots 0 and 1 once more. The first-round scan has no round test of its own; the others
		// check the round themselves.
		TieBreaker(0);
		TieBreaker(5);
		TieBreakerSecond(0);
		TieBreakerSecond(3);
		TieBreakerThird(0);
		TieBreakerThird(2);
		TieBreakerFourth(0);

		// Runs after the tie scans and before the coroutine starts, so the ModeTextvalueSet call
		// below sees the counter one higher than on arrival. A counter entering at 0 is 1 here,
		// and 2 once the deferred StartCheck has also advanced it.
		AdvanceModeAndSetTextures();

		// Only the first entry of a fresh derby resets the qualifier state. Clearing the flag
		// keeps later round-one entries from resetting it again.
		if(_DerbyLevelMode._Round == DerbyLevelMode.Round.First && _DerbyLevelMode._LodingFirstTime == DerbyLevelMode.LodingFirstTime.YES)
		{
			DerbyLevelMode.instance._DerbyModeQualiferStates = DerbyLevelMode.DerbyModeQualiferStates.FirstBeforePlay;

			_DerbyLevelMode._LodingFirstTime = DerbyLevelMode.LodingFirstTime.NO;
		}

		// Colouring follows the round init and the tie scans, so it reflects the labels as they
		// stand after both.
		PlayerColorChange();

		// The coroutine's body runs only after its zero-second wait. StartCheck therefore sees the
		// state this method leaves behind, and the ModeTextvalueSet call just below runs first,
		// with the lower counter.
		StartCoroutine(StartButtonEventCor());

		// This label uses the counter after the single advance above; the coroutine sets the label
		// again after its own advance.
		ModeTextvalueSet();

		//for correct player position two and three round, after won a round
		Invoke("CorrectPlayerPosition",0.5f);
	}
	
	public override void OnExitAnimationCompleted()
	{
		// Leaving the bracket re-enables movement and saves DerbyLevelMode's second data.
		// StartCheckAgain then reloads it through DataInSecondLoad in most of its branches.
		_DerbyLevelMode._Movement = true;
		_DerbyLevelMode.SaveSecondData();
		GameStatesmanager.instance.disableRenderTexture();

		//To control start button
		StartCheckAgain();

		// The pitcher mood is reset to None on every exit, so it does not carry into the next
		// round.
		GameManagerHomeRunDerby.instance._ExtraPitcherGoodSadFeel = GameManagerHomeRunDerby.ExtraPitcherGoodSadFeel.None;

		Destroy(GameObject.Find("DerbyTurnamentBg"));
	}

	public override void OnSelectedEvent(GUIItem item)
	{
		//This is for game player input not allowed at derby last round like 
		if(GameStatesmanager.instance._isDerbyGameover)
		{
			return;
		}

		// Presses count only while the base manager's meState is Settled. Each accepted press
		// plays the switch sound before any branch runs, unknown item names included.
		if(meState == eGUI_ITEMS_MANAGER_STATE.Settled)
		{
			SoundManagerHomeRunDerby.instance.SfxSwitch();
				
			// Branches are chosen by the GUIItem's name as an exact, case-sensitive string. A name
			// matching none of them only plays the sound.
			if(item.name == "Start")
			{
				StartButtonEvent();
			}
			//Right side button
			else if(item.name == "Play")
			{
				Play();
			}
			else if(item.name == "FirstRound")
			{
				// Only the round-one button sets movement back on before its round starts.
				_DerbyLevelMode._Movement = true;

				RoundOne();
			}
			else if(item.name == "2ndRound")
			{
				// GameStatesmanager.Init(false) runs after the round method has already called
				// Play. Anything it sets is therefore applied after Play's own resets of outs,
				// home runs and tie count.
				RoundTwo();
				GameStatesmanager.instance.Init(false);
			}
			else if(item.name == "ThirdRound")
			{
				RoundThree();
				GameStatesmanager.instance.Init(false);
 			}
			else if(item.name == "FourthRound")
			{
				RoundFour();
				GameStatesmanager.instance.Init(false);
			}
			//Skip
			else if(item.name == "Skip")
			{
				// Skip ends the derby from the bracket. The game-over screen loads, DerbyLevelMode
				// is set to GameOver, and the screen manager background found by its clone name is
				// closed.
				_screenManager.LoadScreen("GameOverHomeRunDerbySecondMode");
				_DerbyLevelMode._DerbyModeState = DerbyLevelMode.DerbyModeState.GameOver;
				GameObject.Find("ScreenManagerBg(Clone)").GetComponent<ScreenManager>().closeScreenManager();
			}
			//Tie break again
			else if(item.name == "Tie")
			{
				// Hides the Tie button and shows start button 0 directly. This is the only place
				// here that activates a start button.
				_TieButton.SetActive(false);
				_StartButton[0].SetActive(true);
			}
			else if(item.name == "TieBreak")
			{
				// Starts the same countdown, walk and batter animation as Play's in-game branch,
				// but leaves the home run count alone and sets the TieBreak game mode.
				// ChangeTieBreakerTextFirstMode checks that mode before offering the tie-break
				// again, and Play sets the mode back to Derby.
				_screenManager.LoadScreen("CountDown3");
				CameraEnableDisableHomeRunDerby.instance.CameraEnableDisableGamePlay(false);
				PlayerWalkHomeRunDerby.instance._walk = PlayerWalkHomeRunDerby.Walk.WalkEnable;
				AnimationHandlerHomeRunDerby.instance.BatterWalkAnimation();
				_Scoring._Outs = 0;
				GameStatesmanager.instance._TotalTieCount = 0;
				GameManagerHomeRunDerby.instance._GameMode = GameManagerHomeRunDerby.GameMode.TieBreak;
				// The tie-break replays the round just played, so the counter steps back over the
				// leave, entry and start-check steps its round trip adds, and the labels stay.
				_DerbyLevelMode._ModeValue -= 3;
			}
			else if(item.name == "FinalResult")
			{
			}
			else if(item.name =="Exit")
			{
				// Input is disabled before the exit popup loads, the same two steps OnBackButton
				// takes.
				_screenManager.DisableInput();
				GameHandler.Instance._MainScreenManager.LoadScreen ("Wanttoexitpopup");	
			}

            // menu buttons
            else if (item.name == "Achievement")
            {
                // Both menu requests share SignInCallBack. The leaderboard request passes "1" as
                // its data string.
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Achievement, string.Empty, SignInCallBack);
            }
            else if (item.name == "LeaderBoard")
            {
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Score, "1", SignInCallBack);
            }
            // menu buttons		
		}
	}

    /// <summary>
    /// Receives the reply to the achievement and leaderboard requests and leaves it unused, so
    /// their success or failure changes nothing on this screen.
    /// </summary>
    private void SignInCallBack(eEXTERNAL_REQ_TYPE pReqType, string pData, string pStatus)
    {
       
    }
	

	//Check the ingame player or not
	void CheckInGamePlayOrNot()
	{
		// Decides from the current round's going-through slots whether the player is still in.
		// Round one checks the name labels of slots 0 to 2, round two slots 0 and 1, round three
		// the stored _PlayerName of slot 0, and round four changes nothing. An out player gets the
		// failed popup once and loses the next round's button.
		switch(_DerbyLevelMode._Round)
		{
		case DerbyLevelMode.Round.First:
		
			// A name counts only when the label text equals the player's name exactly. A match in
			// slots 3 to 9 falls through as out.
			for(int index = 0; index < 3; index++)
			{
				if(_DerbyLevelMode._player[index]._PlayerNameText.text == _DerbyLevelMode._PlayerName)
				{
					_PlayerGameState = PlayerGameState.InGameState;
					index = 4;
					return;
				}
				
			}
			// While the tie-break is offered for the player's tie on the cut, the knock-out waits
			// for its result, and the tie-break is the only way on.
			if(_TieBreak.activeSelf)
			{
				_SecondRound.SetActive(false);
				return;
			}
			// Only the round-one exit clears the present round's tickets; the quarter-final and
			// semi-final exits below leave them as they were. Unlike those, this branch does not
			// set movement back on.
			_PlayerGameState = PlayerGameState.OutGameState;
			DerbyModeTicketsManager.m_Instance._WonTicketsAtPresentRound = 0;
			_SecondRound.SetActive(false);
			
			// The popup index follows the difficulty order of _LevelFailedPopUp. Once a popup is
			// shown, the flag stops any later check on this screen from spawning another.
			if(mLevelComplitedOrFailed == false)
			{
				switch(GameStatesmanager.instance._GameLevel)
				{
				case GameStatesmanager.GameLevel.Easy:
					Instantiate(_LevelFailedPopUp[0]);
					break;
				case GameStatesmanager.GameLevel.Medium:
					Instantiate(_LevelFailedPopUp[1]);
					break;
				case GameStatesmanager.GameLevel.Hard:
					Instantiate(_LevelFailedPopUp[2]);
					break;
				}
				mLevelComplitedOrFailed = true;
			}
			
			break;
			
			
		case DerbyLevelMode.Round.Second:
			
			// In round two only quarter-final slots 0 and 1 go through, and an out player loses
			// the semi-final button.
			for(int index = 0; index < 2; index++)
			{
				if(_DerbyLevelMode._playerSecondRound[index]._PlayerNameText.text == _DerbyLevelMode._PlayerName)
				{
					_PlayerGameState = PlayerGameState.InGameState;
					index = 4;
					return;
				}
				
			}
			_PlayerGameState = PlayerGameState.OutGameState;
			_DerbyLevelMode._Movement = true;
			
			if(mLevelComplitedOrFailed == false)
			{
				switch(GameStatesmanager.instance._GameLevel)
				{
				case GameStatesmanager.GameLevel.Easy:
					Instantiate(_LevelFailedPopUp[0]);
					break;
				case GameStatesmanager.GameLevel.Medium:
					Instantiate(_LevelFailedPopUp[1]);
					break;
				case GameStatesmanager.GameLevel.Hard:
					Instantiate(_LevelFailedPopUp[2]);
					break;
				}
				mLevelComplitedOrFailed = true;
			}
			
			_ThirdRound.SetActive(false);
			break;


		case DerbyLevelMode.Round.Third:
			// Round three compares DerbyLevelMode's stored _PlayerName of slot 0 rather than the
			// displayed label, so the result depends on DerbyLevelMode's data, not on the board
			// text.
			if(_DerbyLevelMode._playerThirdRound[0]._PlayerName == _DerbyLevelMode._PlayerName)
			{
				_PlayerGameState = PlayerGameState.InGameState;
				return;
			}
			_PlayerGameState = PlayerGameState.OutGameState;
			_DerbyLevelMode._Movement = true;
			if(mLevelComplitedOrFailed == false)
			{
				switch(GameStatesmanager.instance._GameLevel)
				{
				case GameStatesmanager.GameLevel.Easy:
					Instantiate(_LevelFailedPopUp[0]);
					break;
				case GameStatesmanager.GameLevel.Medium:
					Instantiate(_LevelFailedPopUp[1]);
					break;
				case GameStatesmanager.GameLevel.Hard:
					Instantiate(_LevelFailedPopUp[2]);
					break;
				}
				mLevelComplitedOrFailed = true;
			}
			
			_FourthRound.SetActive(false);
			break;
		case DerbyLevelMode.Round.Fourth:
			
			break;
		}
	}

	/// <summary>
	/// Same membership tests as CheckInGamePlayOrNot, used on the way out of the screen. It never
	/// shows a popup, never clears tickets and ignores the tie-break button. In every out case it
	/// sets movement back on and hides the next round's button.
	/// </summary>
	void CheckInGamePlayOrNotAgain()
	{
		switch(_DerbyLevelMode._Round)
		{
		case DerbyLevelMode.Round.First:
			for(int index = 0; index < 3; index++)
			{
				if(_DerbyLevelMode._player[index]._PlayerNameText.text == _DerbyLevelMode._PlayerName)
				{
					_PlayerGameState = PlayerGameState.InGameState;
					index = 4;
					return;
				}
			}
			_PlayerGameState = PlayerGameState.OutGameState;
			_DerbyLevelMode._Movement = true;
			_SecondRound.SetActive(false);
			break;
			
			
		case DerbyLevelMode.Round.Second:
			for(int index = 0; index < 2; index++)
			{
				if(_DerbyLevelMode._playerSecondRound[index]._PlayerNameText.text == _DerbyLevelMode._PlayerName)
				{
					_PlayerGameState = PlayerGameState.InGameState;
					index = 4;
					return;
				}
			}
			_PlayerGameState = PlayerGameState.OutGameState;
			_DerbyLevelMode._Movement = true;
			_ThirdRound.SetActive(false);
			break;

		case DerbyLevelMode.Round.Third:
			if(_DerbyLevelMode._playerThirdRound[0]._PlayerName == _DerbyLevelMode._PlayerName)
			{
				_PlayerGameState = PlayerGameState.InGameState;
				return;
			}
			_PlayerGameState = PlayerGameState.OutGameState;
			_DerbyLevelMode._Movement = true;
			_FourthRound.SetActive(false);
			break;
		case DerbyLevelMode.Round.Fourth:
			
			break;
		}
	}

	//First Mode in Tie break
	void TieBreaker(int pData)
	{
		// Compares the score labels of slots pData to pData+4 as text. For each leading slot it
		// tries five-, four- and three-way groups before a pair, and a five- or four-way match is
		// passed on and ends the scan. Labels of "---" or empty never count, so unplayed slots
		// sharing a placeholder are not marked. Text comparison also means "7" and "07" differ.
		for(int index1 = pData; index1 < 4 + pData; index1++)
		{
			for(int index2 = index1 + 1; index2 < 5 + pData; index2++)
			{
				for(int index3 = index2 + 1; index3 < 5 + pData; index3++)
				{
					for(int index4 = index3 + 1; index4 < 5 + pData; index4++)
					{
						for(int index5 = index4 + 1; index5 < 5 + pData; index5++)
						{
							if(_PlayerDetails[index1]._GUITextObject.text == _PlayerDetails[index2]._GUITextObject.text && 
							   _PlayerDetails[index1]._GUITextObject.text == _PlayerDetails[index3]._GUITextObject.text && 
							   _PlayerDetails[index1]._GUITextObject.text == _PlayerDetails[index4]._GUITextObject.text && 
							   _PlayerDetails[index1]._GUITextObject.text == _PlayerDetails[index5]._GUITextObject.text &&
							   _PlayerDetails[index1]._GUITextObject.text != "---" &&
							   _PlayerDetails[index1]._GUITextObject.text != string.Empty)
							{
								ChangeTieBreakerTextFirstMode(index1, index2, index3, index4, index5, 5);
								return;
							}
						}
						if(_PlayerDetails[index1]._GUITextObject.text == _PlayerDetails[index2]._GUITextObject.text && 
						   _PlayerDetails[index1]._GUITextObject.text == _PlayerDetails[index3]._GUITextObject.text && 
						   _PlayerDetails[index1]._GUITextObject.text == _PlayerDetails[index4]._GUITextObject.text && 
						   _PlayerDetails[index1]._GUITextObject.text != "---" && _PlayerDetails[index1]._GUITextObject.text != string.Empty)
						{
                           
							ChangeTieBreakerTextFirstMode(index1, index2, index3, index4, 0, 4);
							return;
						}
					}
					if(_PlayerDetails[index1]._GUITextObject.text == _PlayerDetails[index2]._GUITextObject.text && 
					   _PlayerDetails[index1]._GUITextObject.text == _PlayerDetails[index3]._GUITextObject.text && 
					   _PlayerDetails[index1]._GUITextObject.text != "---" && 
					   _PlayerDetails[index1]._GUITextObject.text != string.Empty)
					{
						ChangeTieBreakerTextFirstMode(index1, index2, index3, 0, 0, 3);
						//Second Mode
						for(int index6 = pData; index6 < 4 + pData; index6++)
						{
							for(int index7 = index6 + 1; index7 < 5 + pData; index7++)
							{
								for(int index8 = index7 + 1; index8 < 5 + pData; index8++)
								{
									for(int index9 = index8 + 1; index9 < 5 + pData; index9++)
									{
										for(int index10 = index9 + 1; index10 < 5 + pData; index10++)
										{
											if(index1 != index6 && _PlayerDetails[index6]._GUITextObject.text == _PlayerDetails[index7]._GUITextObject.text && _PlayerDetails[index6]._GUITextObject.text != "---" && _PlayerDetails[index6]._GUITextObject.text != string.Empty)
											{
												ChangeTieBreakerTextFirstMode(index6, index7, 0, 0, 0, 2);
												return;
											}
										}
									}
								}
							}
						}
					}
				}
				if(_PlayerDetails[index1]._GUITextObject.text == _PlayerDetails[index2]._GUITextObject.text && 
				   _PlayerDetails[index1]._GUITextObject.text != "---" && 
				   _PlayerDetails[index1]._GUITextObject.text != string.Empty)
				{
					ChangeTieBreakerTextFirstMode(index1, index2, 0, 0, 0, 2);
					
					//Second Mode
					for(int index6 = pData; index6 < 4 + pData; index6++)
					{
						for(int index7 = index6 + 1; index7 < 5 + pData; index7++)
						{
							for(int index8 = index7 + 1; index8 < 5 + pData; index8++)
							{
								for(int index9 = index8 + 1; index9 < 5 + pData; index9++)
								{
									for(int index10 = index9 + 1; index10 < 5 + pData; index10++)
									{
										if(index1 != index6 && _PlayerDetails[index6]._GUITextObject.text == _PlayerDetails[index7]._GUITextObject.text && _PlayerDetails[index6]._GUITextObject.text != "---" && _PlayerDetails[index6]._GUITextObject.text != string.Empty)
										{
											ChangeTieBreakerTextFirstMode(index6, index7, 0, 0, 0, 2);
											return;
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}

	//Second Mode in Tie break
	void TieBreakerSecond(int pData)
	{
		// Looks for a tie among three consecutive slots, pData to pData+2, in rounds two to four;
		// with pData 3 it reads slots 3, 4 and 5. A three-way match is tried first, then a pair
		// for each leading slot, and the first match ends the method. Both name branches pass the
		// same slots and count.
		switch(_DerbyLevelMode._Round)
		{
			#region roundcase
		case DerbyLevelMode.Round.Second:
			for(int index1 = pData; index1 < 2 + pData; index1++)
			{
				for(int index2 = index1 + 1; index2 < 3 + pData; index2++)
				{
					for(int index3 = index2 + 1; index3 < 3 + pData; index3++)
					{
						if(_PlayerDetailsSecondRound[index1]._GUITextObject.text == _PlayerDetailsSecondRound[index2]._GUITextObject.text && 
						   _PlayerDetailsSecondRound[index1]._GUITextObject.text == _PlayerDetailsSecondRound[index3]._GUITextObject.text && 
						   _PlayerDetailsSecondRound[index1]._GUITextObject.text != "---" &&
						   _PlayerDetailsSecondRound[index1]._GUITextObject.text != string.Empty)
						{
							if((_PlayerDetailsSecondRound[index1]._PlayerNameText.text == _DerbyLevelMode._PlayerName)
							   || (_PlayerDetailsSecondRound[index2]._PlayerNameText.text == _DerbyLevelMode._PlayerName)
							   || (_PlayerDetailsSecondRound[index3]._PlayerNameText.text == _DerbyLevelMode._PlayerName))
							{
								ChangeTieBreakerTextSecondMode(index1, index2, index3, 3);
							}
							else
							{
								ChangeTieBreakerTextSecondMode(index1, index2, index3, 3);
							}
							return;
						}
					}
					if(_PlayerDetailsSecondRound[index1]._GUITextObject.text == _PlayerDetailsSecondRound[index2]._GUITextObject.text && 
					   _PlayerDetailsSecondRound[index1]._GUITextObject.text != "---" && 
					   _PlayerDetailsSecondRound[index1]._GUITextObject.text != string.Empty)
					{
						
						if((_PlayerDetailsSecondRound[index1]._PlayerNameText.text == _DerbyLevelMode._PlayerName)
						   || (_PlayerDetailsSecondRound[index2]._PlayerNameText.text == _DerbyLevelMode._PlayerName))
						{
							ChangeTieBreakerTextSecondMode(index1, index2, 0, 2);
						}
						else
						{
							ChangeTieBreakerTextSecondMode(index1, index2, 0, 2);
						}
						return;
					}
				}
			}
			break;
			#endregion


		#region roundcase

		case DerbyLevelMode.Round.First:
			break;

		case DerbyLevelMode.Round.Third:
			for(int index1 = pData; index1 < 2 + pData; index1++)
			{
				for(int index2 = index1 + 1; index2 < 3 + pData; index2++)
				{
					for(int index3 = index2 + 1; index3 < 3 + pData; index3++)
					{
						if(_PlayerDetailsSecondRound[index1]._GUITextObject.text == _PlayerDetailsSecondRound[index2]._GUITextObject.text && 
						   _PlayerDetailsSecondRound[index1]._GUITextObject.text == _PlayerDetailsSecondRound[index3]._GUITextObject.text && 
						   _PlayerDetailsSecondRound[index1]._GUITextObject.text != "---" &&
						   _PlayerDetailsSecondRound[index1]._GUITextObject.text != string.Empty)
						{
							if((_PlayerDetailsSecondRound[index1]._PlayerNameText.text == _DerbyLevelMode._PlayerName)
							   || (_PlayerDetailsSecondRound[index2]._PlayerNameText.text == _DerbyLevelMode._PlayerName)
							   || (_PlayerDetailsSecondRound[index3]._PlayerNameText.text == _DerbyLevelMode._PlayerName))
							{
								ChangeTieBreakerTextSecondMode(index1, index2, index3, 3);
							}
							else
							{
								ChangeTieBreakerTextSecondMode(index1, index2, index3, 3);
							}
							return;
						}
					}
					if(_PlayerDetailsSecondRound[index1]._GUITextObject.text == _PlayerDetailsSecondRound[index2]._GUITextObject.text && 
					   _PlayerDetailsSecondRound[index1]._GUITextObject.text != "---" && 
					   _PlayerDetailsSecondRound[index1]._GUITextObject.text != string.Empty)
					{
						
						if((_PlayerDetailsSecondRound[index1]._PlayerNameText.text == _DerbyLevelMode._PlayerName)
						   || (_PlayerDetailsSecondRound[index2]._PlayerNameText.text == _DerbyLevelMode._PlayerName))
						{
							ChangeTieBreakerTextSecondMode(index1, index2, 0, 2);
						}
						else
						{
							ChangeTieBreakerTextSecondMode(index1, index2, 0, 2);
						}
						return;
					}
				}
			}
			break;

		case DerbyLevelMode.Round.Fourth:
			for(int index1 = pData; index1 < 2 + pData; index1++)
			{
				for(int index2 = index1 + 1; index2 < 3 + pData; index2++)
				{
					for(int index3 = index2 + 1; index3 < 3 + pData; index3++)
					{
						if(_PlayerDetailsSecondRound[index1]._GUITextObject.text == _PlayerDetailsSecondRound[index2]._GUITextObject.text && 
						   _PlayerDetailsSecondRound[index1]._GUITextObject.text == _PlayerDetailsSecondRound[index3]._GUITextObject.text && 
						   _PlayerDetailsSecondRound[index1]._GUITextObject.text != "---" &&
						   _PlayerDetailsSecondRound[index1]._GUITextObject.text != string.Empty)
						{
							if((_PlayerDetailsSecondRound[index1]._PlayerNameText.text == _DerbyLevelMode._PlayerName)
							   || (_PlayerDetailsSecondRound[index2]._PlayerNameText.text == _DerbyLevelMode._PlayerName)
							   || (_PlayerDetailsSecondRound[index3]._PlayerNameText.text == _DerbyLevelMode._PlayerName))
							{
								ChangeTieBreakerTextSecondMode(index1, index2, index3, 3);
							}
							else
							{
								ChangeTieBreakerTextSecondMode(index1, index2, index3, 3);
							}
							return;
						}
					}
					if(_PlayerDetailsSecondRound[index1]._GUITextObject.text == _PlayerDetailsSecondRound[index2]._GUITextObject.text && 
					   _PlayerDetailsSecondRound[index1]._GUITextObject.text != "---" && 
					   _PlayerDetailsSecondRound[index1]._GUITextObject.text != string.Empty)
					{
						
						if((_PlayerDetailsSecondRound[index1]._PlayerNameText.text == _DerbyLevelMode._PlayerName)
						   || (_PlayerDetailsSecondRound[index2]._PlayerNameText.text == _DerbyLevelMode._PlayerName))
						{
							ChangeTieBreakerTextSecondMode(index1, index2, 0, 2);
						}
						else
						{
							ChangeTieBreakerTextSecondMode(index1, index2, 0, 2);
						}
						return;
					}
				}
			}
			break;
			#endregion
		}
	}


	//Third Mode in Tie break
	void TieBreakerThird(int pData)
	{
		// Tests a single pair of the semi-final board, slots pData and pData+1, in rounds three
		// and four; each loop runs exactly once. Placeholder and empty labels never count as a
		// tie.
		switch(_DerbyLevelMode._Round)
		{
			#region roundcase
		case DerbyLevelMode.Round.Third:
			for(int index1 = pData; index1 < 1 + pData; index1++)
			{
				for(int index2 = index1 + 1; index2 < 2 + pData; index2++)
				{
					if(_PlayerDetailsThirdRound[index1]._GUITextObject.text == _PlayerDetailsThirdRound[index2]._GUITextObject.text && _PlayerDetailsThirdRound[index1]._GUITextObject.text != "---" && _PlayerDetailsThirdRound[index1]._GUITextObject.text != string.Empty)
					{
						if((_PlayerDetailsThirdRound[index1]._PlayerNameText.text == _DerbyLevelMode._PlayerName)
						   || (_PlayerDetailsThirdRound[index2]._PlayerNameText.text == _DerbyLevelMode._PlayerName))
						{
							ChangeTieBreakerTextThirdMode(index1 + 2, index2 + 2, 2);
						}
						else
						{
							ChangeTieBreakerTextThirdMode(index1 - 2, index2 - 2, 2);
						}
						return;
					}
				}
			}
			break;
			#endregion
			#region roundcase1
		case DerbyLevelMode.Round.First:
			break;

		case DerbyLevelMode.Round.Second:
			break;
		case DerbyLevelMode.Round.Fourth:
			for(int index1 = pData; index1 < 1 + pData; index1++)
			{
				for(int index2 = index1 + 1; index2 < 2 + pData; index2++)
				{
					if(_PlayerDetailsThirdRound[index1]._GUITextObject.text == _PlayerDetailsThirdRound[index2]._GUITextObject.text && 
					   _PlayerDetailsThirdRound[index1]._GUITextObject.text != "---" && 
					   _PlayerDetailsThirdRound[index1]._GUITextObject.text != string.Empty)
					{
						if((_PlayerDetailsThirdRound[index1]._PlayerNameText.text == _DerbyLevelMode._PlayerName)
						   || (_PlayerDetailsThirdRound[index2]._PlayerNameText.text == _DerbyLevelMode._PlayerName))
						{
							ChangeTieBreakerTextThirdMode(index1 + 2, index2 + 2, 2);
						}
						else
						{
							ChangeTieBreakerTextThirdMode(index1 - 2, index2 - 2, 2);
						}
						return;
					}
				}
			}
			break;
			#endregion
		}
	}
		
	//Fourth Mode in Tie Break
	void TieBreakerFourth(int pData)
	{
		// Only round four runs a test here: semi-final slots pData and pData+1, compared by score
		// label with the same "---" and empty exclusions.
		switch(_DerbyLevelMode._Round)
		{
		case DerbyLevelMode.Round.First:
			break;
			
		case DerbyLevelMode.Round.Second:
			break;
			

			
		case DerbyLevelMode.Round.Third:
			break;
			

			
		case DerbyLevelMode.Round.Fourth:
			for(int index1 = pData; index1 < 1 + pData; index1++)
			{
				for(int index2 = index1 + 1; index2 < 2 + pData; index2++)
				{
					if(_PlayerDetailsThirdRound[index1]._GUITextObject.text == _PlayerDetailsThirdRound[index2]._GUITextObject.text && 
					   _PlayerDetailsThirdRound[index1]._GUITextObject.text != "---" && 
					   _PlayerDetailsThirdRound[index1]._GUITextObject.text != string.Empty)
					{
						if((_PlayerDetailsThirdRound[index1]._PlayerNameText.text == _DerbyLevelMode._PlayerName)
						   || (_PlayerDetailsThirdRound[index2]._PlayerNameText.text == _DerbyLevelMode._PlayerName))
						{
							ChangeTieBreakerTextFourthMode(index1, index2, 2);
						}
						else
						{
							ChangeTieBreakerTextFourthMode(index1, index2, 2);
						}
						return;
					}
				}
			}
			break;
		}
	}


	//Put The text in first Mode
	void ChangeTieBreakerTextFirstMode(int pStartText, int pSecondText, int pThirdText, int pFourthText, int pFiveText, int pSize)
	{
		switch(pSize)
		{
		case 5:
			break;
			
		case 4:
			break;
			
		case 3:
			break;
			
		case 2:
			break;
		}
		// Once the round has been played, the tied rows show "Tie". When the round just played
		// leaves the player tied on round one's board, the tie-break is offered, once: not on the
		// way back from it.
		if(_DerbyLevelMode._DerbyModeQualiferStates != DerbyLevelMode.DerbyModeQualiferStates.FirstAfterPlay)
		{
			return;
		}
		// The five indices are packed in order and only the first pSize are read, so with pSize 2
		// the trailing zeros are never used as slots.
		int[] lTied = { pStartText, pSecondText, pThirdText, pFourthText, pFiveText };
		for(int index = 0; index < pSize; index++)
		{
			_PlayerDetails[lTied[index]]._TieBreakerText.text = "Tie";
			// The tie-break is offered only when the player's own row is among the tied ones, in
			// round one, and when the game is not already in TieBreak mode.
			if(_PlayerDetails[lTied[index]]._PlayerNameText.text == _DerbyLevelMode._PlayerName && _DerbyLevelMode._Round == DerbyLevelMode.Round.First
			   && GameManagerHomeRunDerby.instance._GameMode != GameManagerHomeRunDerby.GameMode.TieBreak)
			{
				_TieBreak.SetActive(true);
			}
		}
	}

	//Changed
	void ChangeTieBreakerTextFirstModeNew(int pvalue, bool pThree)
	{
	}


	//Put The text in second Mode
	void ChangeTieBreakerTextSecondMode(int pStartText, int pSecondText, int pThirdText, int pSize)
	{
	}
	
	//Put The text in third Mode
	void ChangeTieBreakerTextThirdMode(int pStartText, int pSecondText, int pSize)
	{
		switch(pSize)
		{
		case 2:
			break;
		}
	}
	
	//Put The text in fourth Mode
	void ChangeTieBreakerTextFourthMode(int pStartText, int pSecondText, int pSize)
	{
		switch(pSize)
		{
		case 2:
			break;
		}
	}
	
	
	//Added new texture 10/3/11
	void AdvanceModeAndSetTextures()
	{
		// The counter rises by one on every call, with no upper bound; only the TieBreak button
		// lowers it. ModeTextvalueSet maps it to the round label, and the thresholds below decide
		// which later boards get portraits.
		_DerbyLevelMode._ModeValue ++;
		
		// Every call repaints all ten first-round portraits from each slot's _PlayerName; Player7,
		// for example, takes _PlayerTexture[6]. Names outside Player1, Player2 and Player4 to
		// Player10 fall to index 2, "Player3" included.
		for(int slot = 0; slot < 10; slot++)
		{
			switch(_DerbyLevelMode._player[slot]._PlayerName)
			{
			case "Player1":
				_DerbyLevelMode._player[slot]._PlayerObject.GetComponent<GUITexture>().texture = _PlayerTexture[0].GetComponent<GUITexture>().texture;
				break;
			case "Player2":
				_DerbyLevelMode._player[slot]._PlayerObject.GetComponent<GUITexture>().texture = _PlayerTexture[1].GetComponent<GUITexture>().texture;
				break;
			case "Player4":
				_DerbyLevelMode._player[slot]._PlayerObject.GetComponent<GUITexture>().texture = _PlayerTexture[3].GetComponent<GUITexture>().texture;
				break;
			case "Player5":
				_DerbyLevelMode._player[slot]._PlayerObject.GetComponent<GUITexture>().texture = _PlayerTexture[4].GetComponent<GUITexture>().texture;
				break;
			case "Player6":
				_DerbyLevelMode._player[slot]._PlayerObject.GetComponent<GUITexture>().texture = _PlayerTexture[5].GetComponent<GUITexture>().texture;
				break;
			case "Player7":
				_DerbyLevelMode._player[slot]._PlayerObject.GetComponent<GUITexture>().texture = _PlayerTexture[6].GetComponent<GUITexture>().texture;
				break;
			case "Player8":
				_DerbyLevelMode._player[slot]._PlayerObject.GetComponent<GUITexture>().texture = _PlayerTexture[7].GetComponent<GUITexture>().texture;
				break;
			case "Player9":
				_DerbyLevelMode._player[slot]._PlayerObject.GetComponent<GUITexture>().texture = _PlayerTexture[8].GetComponent<GUITexture>().texture;
				break;
			case "Player10":
				_DerbyLevelMode._player[slot]._PlayerObject.GetComponent<GUITexture>().texture = _PlayerTexture[9].GetComponent<GUITexture>().texture;
				break;
			default:
				_DerbyLevelMode._player[slot]._PlayerObject.GetComponent<GUITexture>().texture = _PlayerTexture[2].GetComponent<GUITexture>().texture;
				break;
			}
		}
		
		// Quarter-final portraits are painted from a counter of 5, the value at which
		// ModeTextvalueSet first shows "QUARTER FINAL". Below that, those slots keep their
		// previous textures.
		if(_DerbyLevelMode._ModeValue >= 5)
		{
			
			for(int slot = 0; slot < 6; slot++)
			{
				switch(_DerbyLevelMode._playerSecondRound[slot]._PlayerName)
				{
				case "Player1":
					_DerbyLevelMode._playerSecondRound[slot]._PlayerObject.GetComponent<GUITexture>().texture = _PlayerTexture[0].GetComponent<GUITexture>().texture;
					break;
				case "Player2":
					_DerbyLevelMode._playerSecondRound[slot]._PlayerObject.GetComponent<GUITexture>().texture = _PlayerTexture[1].GetComponent<GUITexture>().texture;
					break;
				case "Player4":
					_DerbyLevelMode._playerSecondRound[slot]._PlayerObject.GetComponent<GUITexture>().texture = _PlayerTexture[3].GetComponent<GUITexture>().texture;
					break;
				case "Player5":
					_DerbyLevelMode._playerSecondRound[slot]._PlayerObject.GetComponent<GUITexture>().texture = _PlayerTexture[4].GetComponent<GUITexture>().texture;
					break;
				case "Player6":
					_DerbyLevelMode._playerSecondRound[slot]._PlayerObject.GetComponent<GUITexture>().texture = _PlayerTexture[5].GetComponent<GUITexture>().texture;
					break;
				case "Player7":
					_DerbyLevelMode._playerSecondRound[slot]._PlayerObject.GetComponent<GUITexture>().texture = _PlayerTexture[6].GetComponent<GUITexture>().texture;
					break;
				case "Player8":
					_DerbyLevelMode._playerSecondRound[slot]._PlayerObject.GetComponent<GUITexture>().texture = _PlayerTexture[7].GetComponent<GUITexture>().texture;
					break;
				case "Player9":
					_DerbyLevelMode._playerSecondRound[slot]._PlayerObject.GetComponent<GUITexture>().texture = _PlayerTexture[8].GetComponent<GUITexture>().texture;
					break;
				case "Player10":
					_DerbyLevelMode._playerSecondRound[slot]._PlayerObject.GetComponent<GUITexture>().texture = _PlayerTexture[9].GetComponent<GUITexture>().texture;
					break;
				default:
					_DerbyLevelMode._playerSecondRound[slot]._PlayerObject.GetComponent<GUITexture>().texture = _PlayerTexture[2].GetComponent<GUITexture>().texture;
					break;
				}
			}
		}
		
		// Semi-final portraits start at 8, where the label first reads "Semi Final".
		if(_DerbyLevelMode._ModeValue >= 8)
		{
			
			for(int slot = 0; slot < 4; slot++)
			{
				switch(_DerbyLevelMode._playerThirdRound[slot]._PlayerName)
				{
				case "Player1":
					_DerbyLevelMode._playerThirdRound[slot]._PlayerObject.GetComponent<GUITexture>().texture = _PlayerTexture[0].GetComponent<GUITexture>().texture;
					break;
				case "Player2":
					_DerbyLevelMode._playerThirdRound[slot]._PlayerObject.GetComponent<GUITexture>().texture = _PlayerTexture[1].GetComponent<GUITexture>().texture;
					break;
				case "Player4":
					_DerbyLevelMode._playerThirdRound[slot]._PlayerObject.GetComponent<GUITexture>().texture = _PlayerTexture[3].GetComponent<GUITexture>().texture;
					break;
				case "Player5":
					_DerbyLevelMode._playerThirdRound[slot]._PlayerObject.GetComponent<GUITexture>().texture = _PlayerTexture[4].GetComponent<GUITexture>().texture;
					break;
				case "Player6":
					_DerbyLevelMode._playerThirdRound[slot]._PlayerObject.GetComponent<GUITexture>().texture = _PlayerTexture[5].GetComponent<GUITexture>().texture;
					break;
				case "Player7":
					_DerbyLevelMode._playerThirdRound[slot]._PlayerObject.GetComponent<GUITexture>().texture = _PlayerTexture[6].GetComponent<GUITexture>().texture;
					break;
				case "Player8":
					_DerbyLevelMode._playerThirdRound[slot]._PlayerObject.GetComponent<GUITexture>().texture = _PlayerTexture[7].GetComponent<GUITexture>().texture;
					break;
				case "Player9":
					_DerbyLevelMode._playerThirdRound[slot]._PlayerObject.GetComponent<GUITexture>().texture = _PlayerTexture[8].GetComponent<GUITexture>().texture;
					break;
				case "Player10":
					_DerbyLevelMode._playerThirdRound[slot]._PlayerObject.GetComponent<GUITexture>().texture = _PlayerTexture[9].GetComponent<GUITexture>().texture;
					break;
				default:
					_DerbyLevelMode._playerThirdRound[slot]._PlayerObject.GetComponent<GUITexture>().texture = _PlayerTexture[2].GetComponent<GUITexture>().texture;
					break;
				}
			}
		}
		// Final portraits, from 12, are chosen by the final board's name labels rather than
		// DerbyLevelMode's _PlayerName. They follow whatever CorrectPlayerPosition or the
		// start-button copies wrote there.
		if(_DerbyLevelMode._ModeValue >= 12)
		{
			
			for(int slot = 0; slot <= 1; slot++)
			{
				switch(_PlayerDetailsFourthRound[slot]._PlayerNameText.text)
				{
				case "Player1":
					_DerbyLevelMode._playerFourthRound[slot]._PlayerObject.GetComponent<GUITexture>().texture = _PlayerTexture[0].GetComponent<GUITexture>().texture;
					break;
				case "Player2":
					_DerbyLevelMode._playerFourthRound[slot]._PlayerObject.GetComponent<GUITexture>().texture = _PlayerTexture[1].GetComponent<GUITexture>().texture;
					break;
				case "Player4":
					_DerbyLevelMode._playerFourthRound[slot]._PlayerObject.GetComponent<GUITexture>().texture = _PlayerTexture[3].GetComponent<GUITexture>().texture;
					break;
				case "Player5":
					_DerbyLevelMode._playerFourthRound[slot]._PlayerObject.GetComponent<GUITexture>().texture = _PlayerTexture[4].GetComponent<GUITexture>().texture;
					break;
				case "Player6":
					_DerbyLevelMode._playerFourthRound[slot]._PlayerObject.GetComponent<GUITexture>().texture = _PlayerTexture[5].GetComponent<GUITexture>().texture;
					break;
				case "Player7":
					_DerbyLevelMode._playerFourthRound[slot]._PlayerObject.GetComponent<GUITexture>().texture = _PlayerTexture[6].GetComponent<GUITexture>().texture;
					break;
				case "Player8":
					_DerbyLevelMode._playerFourthRound[slot]._PlayerObject.GetComponent<GUITexture>().texture = _PlayerTexture[7].GetComponent<GUITexture>().texture;
					break;
				case "Player9":
					_DerbyLevelMode._playerFourthRound[slot]._PlayerObject.GetComponent<GUITexture>().texture = _PlayerTexture[8].GetComponent<GUITexture>().texture;
					break;
				case "Player10":
					_DerbyLevelMode._playerFourthRound[slot]._PlayerObject.GetComponent<GUITexture>().texture = _PlayerTexture[9].GetComponent<GUITexture>().texture;
					break;
				default:
					_DerbyLevelMode._playerFourthRound[slot]._PlayerObject.GetComponent<GUITexture>().texture = _PlayerTexture[2].GetComponent<GUITexture>().texture;
					break;
				}
			}
			
			switch(_PlayerDetailsFourthRound[1]._PlayerNameText.text)
			{
			case "Player1":
				_DerbyLevelMode._playerFourthRound[1]._PlayerObject.GetComponent<GUITexture>().texture = _PlayerTexture[0].GetComponent<GUITexture>().texture;
				break;
			case "Player2":
				_DerbyLevelMode._playerFourthRound[1]._PlayerObject.GetComponent<GUITexture>().texture = _PlayerTexture[1].GetComponent<GUITexture>().texture;
				break;
			case "Player4":
				_DerbyLevelMode._playerFourthRound[1]._PlayerObject.GetComponent<GUITexture>().texture = _PlayerTexture[3].GetComponent<GUITexture>().texture;
				break;
			case "Player5":
				_DerbyLevelMode._playerFourthRound[1]._PlayerObject.GetComponent<GUITexture>().texture = _PlayerTexture[4].GetComponent<GUITexture>().texture;
				break;
			case "Player6":
				_DerbyLevelMode._playerFourthRound[1]._PlayerObject.GetComponent<GUITexture>().texture = _PlayerTexture[5].GetComponent<GUITexture>().texture;
				break;
			case "Player7":
				_DerbyLevelMode._playerFourthRound[1]._PlayerObject.GetComponent<GUITexture>().texture = _PlayerTexture[6].GetComponent<GUITexture>().texture;
				break;
			case "Player8":
				_DerbyLevelMode._playerFourthRound[1]._PlayerObject.GetComponent<GUITexture>().texture = _PlayerTexture[7].GetComponent<GUITexture>().texture;
				break;
			case "Player9":
				_DerbyLevelMode._playerFourthRound[1]._PlayerObject.GetComponent<GUITexture>().texture = _PlayerTexture[8].GetComponent<GUITexture>().texture;
				break;
			case "Player10":
				_DerbyLevelMode._playerFourthRound[1]._PlayerObject.GetComponent<GUITexture>().texture = _PlayerTexture[9].GetComponent<GUITexture>().texture;
				break;
			default:
				_DerbyLevelMode._playerFourthRound[1]._PlayerObject.GetComponent<GUITexture>().texture = _PlayerTexture[2].GetComponent<GUITexture>().texture;
				break;
			}
		}
		
	}
	
	/// <summary>
	/// Shows the button for the round about to start, lets CheckInGamePlayOrNot hide it again for a
	/// player who did not qualify, and advances the counter. The button is shown before the check
	/// so the check's SetActive(false) wins; reversed, an eliminated player would still see it.
	/// </summary>
	void StartCheck()
	{
		if(_DerbyLevelMode._Round == DerbyLevelMode.Round.Third)
		{
			// Round three's branch does its own hide, check and advance and then returns, because
			// its portrait copy has to come after the advance.
			DerbyLevelMode.instance._DerbyModeQualiferStates = DerbyLevelMode.DerbyModeQualiferStates.FirstBeforePlay;
			_DerbyLevelMode.DataInSecondLoad();
			_FourthRound.SetActive(true);
			StartButtonActiveDeactive(0,false);
			CheckInGamePlayOrNot();
			
			//Added New
			AdvanceModeAndSetTextures();
			
			// This copy runs after AdvanceModeAndSetTextures, so the final slots show the semi-final winners'
			// textures, from third-round slots 0 and 2, whatever AdvanceModeAndSetTextures set.
			_DerbyLevelMode._playerFourthRound[0]._PlayerObject.GetComponent<GUITexture>().texture = _DerbyLevelMode._playerThirdRound[0]._PlayerObject.GetComponent<GUITexture>().texture;
			_DerbyLevelMode._playerFourthRound[1]._PlayerObject.GetComponent<GUITexture>().texture = _DerbyLevelMode._playerThirdRound[2]._PlayerObject.GetComponent<GUITexture>().texture;
			
			return;
		}
		

			
		else if(_DerbyLevelMode._Round == DerbyLevelMode.Round.Second)
		{
			// After round two the semi-final button comes up and the state becomes
			// ThirdBeforePlay.
			DerbyLevelMode.instance._DerbyModeQualiferStates = DerbyLevelMode.DerbyModeQualiferStates.ThirdBeforePlay;
			_DerbyLevelMode.DataInSecondLoad();
			_ThirdRound.SetActive(true);
		}
		else if(DerbyLevelMode.instance._DerbyModeQualiferStates == DerbyLevelMode.DerbyModeQualiferStates.FirstAfterPlay)
		{	
			// In round one the qualifier state tells whether the round has been played. After play
			// the quarter-final button is shown, otherwise the round-one button, and both paths
			// reset the state to FirstBeforePlay.
			DerbyLevelMode.instance._DerbyModeQualiferStates = DerbyLevelMode.DerbyModeQualiferStates.FirstBeforePlay;
			_DerbyLevelMode.DataInSecondLoad();
			_SecondRound.SetActive(true);
		}
		else
		{
			DerbyLevelMode.instance._DerbyModeQualiferStates = DerbyLevelMode.DerbyModeQualiferStates.FirstBeforePlay;
			_FirstRound.SetActive(true);
		}
		
		// Hides all four start buttons, not just the one ModeTextvalueSet kept.
		StartButtonActiveDeactive(0,false);
		CheckInGamePlayOrNot();

		
		//Added New
		AdvanceModeAndSetTextures();
	}
	
	/// <summary>
	/// Twin of StartCheck, run from the exit callback. It picks the round button the same way but
	/// uses the quiet membership check.
	/// </summary>
	void StartCheckAgain()
	{
		if(_DerbyLevelMode._Round == DerbyLevelMode.Round.Third)
		{
			DerbyLevelMode.instance._DerbyModeQualiferStates = DerbyLevelMode.DerbyModeQualiferStates.FirstBeforePlay;
			_DerbyLevelMode.DataInSecondLoad();
			_FourthRound.SetActive(true);
			StartButtonActiveDeactive(0,false);
			CheckInGamePlayOrNotAgain();
			
			//Added New
			AdvanceModeAndSetTextures();
			
			
			_DerbyLevelMode._playerFourthRound[0]._PlayerObject.GetComponent<GUITexture>().texture = _DerbyLevelMode._playerThirdRound[0]._PlayerObject.GetComponent<GUITexture>().texture;
			_DerbyLevelMode._playerFourthRound[1]._PlayerObject.GetComponent<GUITexture>().texture = _DerbyLevelMode._playerThirdRound[2]._PlayerObject.GetComponent<GUITexture>().texture;
			
			return;
		}

		else if(_DerbyLevelMode._Round == DerbyLevelMode.Round.Second)
		{
			DerbyLevelMode.instance._DerbyModeQualiferStates = DerbyLevelMode.DerbyModeQualiferStates.ThirdBeforePlay;
			_DerbyLevelMode.DataInSecondLoad();
			_ThirdRound.SetActive(true);
		}
		else if(DerbyLevelMode.instance._DerbyModeQualiferStates == DerbyLevelMode.DerbyModeQualiferStates.FirstAfterPlay)
		{
			DerbyLevelMode.instance._DerbyModeQualiferStates = DerbyLevelMode.DerbyModeQualiferStates.FirstBeforePlay;
			_DerbyLevelMode.DataInSecondLoad();
			_SecondRound.SetActive(true);
		}
		else
		{
			DerbyLevelMode.instance._DerbyModeQualiferStates = DerbyLevelMode.DerbyModeQualiferStates.FirstBeforePlay;
			_FirstRound.SetActive(true);
		}
		
		// Unlike StartCheck, only start button 0 is hidden here. The other three keep whatever
		// ModeTextvalueSet left, though round three's branch above hides all four.
		_StartButton[0].SetActive(false);
		CheckInGamePlayOrNotAgain();
		
		//Added New
		AdvanceModeAndSetTextures();
	}
	
	/// <summary>
	/// Round one needs no round switch: the button hides itself, shows Play and starts it with
	/// whatever state the membership check left.
	/// </summary>
	void RoundOne()
	{
		_FirstRound.SetActive(false);
		_PlayButton.SetActive(true);
		Play();
	}
	
	void RoundTwo()
	{
		// Each later round sets the qualifier state and the round on DerbyLevelMode.instance and
		// stamps the time. It then calls DataInSecondLoad and DerbyDataInit before Play reads the
		// membership state.
		DerbyLevelMode.instance._DerbyModeQualiferStates = DerbyLevelMode.DerbyModeQualiferStates.SecondPlay;

		
		DerbyLevelMode.instance._Round = DerbyLevelMode.Round.Second;
		DerbyLevelMode.instance.mf_Time = Time.time;
		_DerbyLevelMode.DataInSecondLoad();
		_DerbyLevelMode.DerbyDataInit(this.gameObject);
		_SecondRound.SetActive(false);
		_PlayButton.SetActive(true);
		Play();
	}
	
	void RoundThree()
	{
		DerbyLevelMode.instance._DerbyModeQualiferStates = DerbyLevelMode.DerbyModeQualiferStates.ThirdPlay;
		DerbyLevelMode.instance._Round = DerbyLevelMode.Round.Third;
		DerbyLevelMode.instance.mf_Time = Time.time;
		_DerbyLevelMode.DataInSecondLoad();
		_DerbyLevelMode.DerbyDataInit(this.gameObject);
		_ThirdRound.SetActive(false);
		_PlayButton.SetActive(true);
		Play();
	}
	
	void RoundFour()
	{
		DerbyLevelMode.instance._DerbyModeQualiferStates = DerbyLevelMode.DerbyModeQualiferStates.FourthPlay;
		DerbyLevelMode.instance._Round = DerbyLevelMode.Round.Fourth;
		DerbyLevelMode.instance.mf_Time = Time.time;
		_DerbyLevelMode.DataInSecondLoad();
		_DerbyLevelMode.DerbyDataInit(this.gameObject);
		_FourthRound.SetActive(false);
		_PlayButton.SetActive(true);
		
		//Added New
		AdvanceModeAndSetTextures();
		// RoundFour alone advances the counter before Play, one step more than the other rounds
		// take on their way in.
		Play();
	}

	/// <summary>
	/// Sets the Derby game mode first, which also ends any tie-break mode, then branches on the
	/// membership state.
	/// </summary>
	void Play()
	{
		GameManagerHomeRunDerby.instance._GameMode = GameManagerHomeRunDerby.GameMode.Derby;
		// The background is looked up by its clone name on every call, so that object must be
		// present whenever Play runs.
		GameObject.Find("ScreenManagerBg(Clone)").GetComponent<ScreenManager>().closeScreenManager();
		switch(_PlayerGameState)
		{
		// In the round: the countdown screen loads, the camera is handed over, and outs, home runs
		// and tie count are zeroed for a fresh round.
		case PlayerGameState.InGameState:
			_screenManager.LoadScreen("CountDown3");
			CameraEnableDisableHomeRunDerby.instance.CameraEnableDisableGamePlay(false);
			PlayerWalkHomeRunDerby.instance._walk = PlayerWalkHomeRunDerby.Walk.WalkEnable;
			AnimationHandlerHomeRunDerby.instance.BatterWalkAnimation();
			_Scoring._Outs = 0;
			GameStatesmanager.instance._HomeRunCount = 0;
			GameStatesmanager.instance._TotalTieCount = 0;
			break;
		// Out of the round there is no countdown. The exit and entry callbacks run back to back
		// with DerbyDataInit between them, so the counter rises on both sides just as it would for
		// a round trip through a played round.
		case PlayerGameState.OutGameState:
			_PlayButton.SetActive(false);
			OnExitAnimationCompleted();
			
			_DerbyLevelMode.DerbyDataInit(this.gameObject);
			OnEntryAnimationCompleted();
			break;
		}
	}
	
	/// <summary>
	/// Colours each name label green when it equals the player's name and black otherwise, across
	/// all four boards, so a name that leaves a board loses its green on the next call.
	/// </summary>
	void PlayerColorChange()
	{
		for(int player = 0; player < 10; player++)
		{
			if(_PlayerDetails[player]._PlayerNameText.text == _DerbyLevelMode._PlayerName)
			{
				_PlayerDetails[player]._PlayerNameText.color = Color.green;
			}
			else
			{
				_PlayerDetails[player]._PlayerNameText.color = Color.black;
			}
		}
		
		for(int player = 0; player < 6; player++)
		{
			if(_PlayerDetailsSecondRound[player]._PlayerNameText.text == _DerbyLevelMode._PlayerName)
			{
				_PlayerDetailsSecondRound[player]._PlayerNameText.color = Color.green;
			}
			else
			{
				_PlayerDetailsSecondRound[player]._PlayerNameText.color = Color.black;
			}
		}
		
		for(int player = 0; player < 4; player++)
		{
			if(_PlayerDetailsThirdRound[player]._PlayerNameText.text == _DerbyLevelMode._PlayerName)
			{
				_PlayerDetailsThirdRound[player]._PlayerNameText.color = Color.green;
			}
			else
			{
				_PlayerDetailsThirdRound[player]._PlayerNameText.color = Color.black;
			}
		}
		
		for(int player = 0; player < 2; player++)
		{
			if(_PlayerDetailsFourthRound[player]._PlayerNameText.text == _DerbyLevelMode._PlayerName)
			{
				_PlayerDetailsFourthRound[player]._PlayerNameText.color = Color.green;
			}
			else
			{
				_PlayerDetailsFourthRound[player]._PlayerNameText.color = Color.black;
			}
		}
	}
	/// <summary>
	/// Same colouring as PlayerColorChange. Both start-button paths call it after StartCheck, so
	/// names moved by the copy and the check are recoloured.
	/// </summary>
	void PlayerColorChangeAgain(int pMode)
	{
		for(int player = 0; player < 10; player++)
		{
			if(_PlayerDetails[player]._PlayerNameText.text == _DerbyLevelMode._PlayerName)
			{
				_PlayerDetails[player]._PlayerNameText.color = Color.green;
			}
			else
			{
				_PlayerDetails[player]._PlayerNameText.color = Color.black;
			}
		}
		
		for(int player = 0; player < 6; player++)
		{
			if(_PlayerDetailsSecondRound[player]._PlayerNameText.text == _DerbyLevelMode._PlayerName)
			{
				_PlayerDetailsSecondRound[player]._PlayerNameText.color = Color.green;
			}
			else
			{
				_PlayerDetailsSecondRound[player]._PlayerNameText.color = Color.black;
			}
		}
		
		for(int player = 0; player < 4; player++)
		{
			if(_PlayerDetailsThirdRound[player]._PlayerNameText.text == _DerbyLevelMode._PlayerName)
			{
				_PlayerDetailsThirdRound[player]._PlayerNameText.color = Color.green;
			}
			else
			{
				_PlayerDetailsThirdRound[player]._PlayerNameText.color = Color.black;
			}
		}
		
		for(int player = 0; player < 2; player++)
		{
			if(_PlayerDetailsFourthRound[player]._PlayerNameText.text == _DerbyLevelMode._PlayerName)
			{
				_PlayerDetailsFourthRound[player]._PlayerNameText.color = Color.green;
			}
			else
			{
				_PlayerDetailsFourthRound[player]._PlayerNameText.color = Color.black;
			}
		}
	}
	
	//Button SetActive & SetDeActive
	void InitForSetButtonActiveDeactive()
	{
		// The Play button and all round buttons start hidden. StartCheck, StartCheckAgain and the
		// round methods bring them back one at a time.
		_PlayButton.SetActive(false);
		_FirstRound.SetActive(false);
		_SecondRound.SetActive(false);
		_ThirdRound.SetActive(false);
		_FourthRound.SetActive(false);
	}
	
	void StartButtonActiveDeactive(int pValue, bool pActive)
	{
		// With false, all four start buttons are hidden. With true, every button but pValue is
		// hidden and pValue is left as it was, not activated: (2, true) hides 0, 1 and 3 and
		// leaves 2 untouched.
		switch(pActive)
		{
		case false:
			for(int index = 0; index < 4; index++)
			{
				_StartButton[index].SetActive(false);
			}
			break;
			
		case true:
			for(int index = 0; index < 4; index++)
			{
				if(index != pValue)
				{
					_StartButton[index].SetActive(false);
				}
			}
			break;
		}
	}
	

	
	//Start Button event
	void StartButtonEvent()
	{
		//Added 12/03/2011
		if(mThirdRoundReached)
		{
			// Copies the name labels of semi-final slots 0 and 2 into the final. These are the
			// same slots whose portraits StartCheck copies, so names and pictures agree.
			_DerbyLevelMode._playerFourthRound[0]._PlayerNameText.text = _DerbyLevelMode._playerThirdRound[0]._PlayerNameText.text;
			_DerbyLevelMode._playerFourthRound[1]._PlayerNameText.text = _DerbyLevelMode._playerThirdRound[2]._PlayerNameText.text; 
		}
		
		StartCheck();
		
		PlayerColorChangeAgain(4);
	}
	/// <summary>
	/// Deferred form of StartButtonEvent, started by the entry callback. After the same copy, check
	/// and colouring, it refreshes the label and highlight from the advanced counter.
	/// </summary>
	IEnumerator StartButtonEventCor()
	{
		// A zero-second wait still suspends until Unity resumes the coroutine on a later frame, so
		// everything below runs after OnEntryAnimationCompleted has returned.
		yield return new WaitForSeconds(0);
		
		//Added 12/03/2011
		if(mThirdRoundReached)
		{
			_DerbyLevelMode._playerFourthRound[0]._PlayerNameText.text = _DerbyLevelMode._playerThirdRound[0]._PlayerNameText.text;
			_DerbyLevelMode._playerFourthRound[1]._PlayerNameText.text = _DerbyLevelMode._playerThirdRound[2]._PlayerNameText.text; 
		}
		
		StartCheck();
		
		PlayerColorChangeAgain(4);

		ModeTextvalueSet();

		// Runs after ModeTextvalueSet because it picks which board to highlight from the label
		// text.
		PlayerHighLight();
	}

	//Do Start Button active and deactive
	void ModeTextvalueSet()
	{
		// Counter to label: 0 to 4 read "First Round", 5 to 7 "QUARTER FINAL", 8 to 10 "Semi
		// Final" and 11 to 15 "Final". The kept start button moves earlier than the label: index 1
		// from 3, index 2 from 6 and index 3 from 9. From 10 on only the label changes, and values
		// outside 0 to 15 change nothing.
		switch(_DerbyLevelMode._ModeValue)
		{
		case 0:
			StartButtonActiveDeactive(0,true);
			_RoundText.text = "First Round";
			break;
		case 1:
			StartButtonActiveDeactive(0,true);
			_RoundText.text = "First Round";
			break;
		case 2:
			StartButtonActiveDeactive(0,true);
			_RoundText.text = "First Round";
			break;
		case 3:
			StartButtonActiveDeactive(1,true);
			_RoundText.text = "First Round";
			break;
		case 4:
			StartButtonActiveDeactive(1,true);
			_RoundText.text = "First Round";
			break;
		case 5:
			StartButtonActiveDeactive(1,true);
			_RoundText.text = "QUARTER FINAL";
			break;
		case 6:
			StartButtonActiveDeactive(2,true);
			_RoundText.text = "QUARTER FINAL";
			break;
		case 7:
			StartButtonActiveDeactive(2,true);
			_RoundText.text = "QUARTER FINAL";
			break;
		case 8:
			StartButtonActiveDeactive(2,true);
			_RoundText.text = "Semi Final";
			break;
		case 9:
			StartButtonActiveDeactive(3,true);
			_RoundText.text = "Semi Final";
			break;
		case 10:
			_RoundText.text = "Semi Final";
			break;
		case 11:

			_RoundText.text = "Final";
			break;
		case 12:
			_RoundText.text = "Final";
			break;
		case 13:
			_RoundText.text = "Final";
			break;
		case 14:
			_RoundText.text = "Final";
			break;
		case 15:
			_RoundText.text = "Final";
			break;
		}
	}
	
	void onTieCheckScore()
	{
	}
	
	/// <summary>
	/// Back behaves like the Exit item: input is turned off, then the exit popup loads on the main
	/// screen manager.
	/// </summary>
	public override void OnBackButton()
	{
		_screenManager.DisableInput();
		GameHandler.Instance._MainScreenManager.LoadScreen ("Wanttoexitpopup");
	}



	void PlayerHighLight()
	{
		// These round labels must match the strings set in ModeTextvalueSet exactly. Only a name
		// shown as exactly the player's name is highlighted, and highlights are never cleared here.
		// The final gets no highlight.
		if(_RoundText.text == "First Round")
		{
			// Slots without a name label are skipped, and the loop uses the board's own length
			// rather than a fixed count.
			for(int i =0; i < _PlayerDetails.Length; i++)
			{
				if(_PlayerDetails[i]._PlayerNameText != null)
				{
					if(_PlayerDetails[i]._PlayerNameText.text == _DerbyLevelMode._PlayerName)
					{
						_PlayerDetails[i]._HighLighted.texture = _HighLighted;
					}
				}
			}
		}


		// The quarter-final board goes with its label here, and the semi-final board with "Semi
		// Final" below.
		if(_RoundText.text == "QUARTER FINAL")
		{
			for(int i =0; i < _PlayerDetailsSecondRound.Length; i++)
			{
				if(_PlayerDetailsSecondRound[i]._PlayerNameText != null)
				{
					if(_PlayerDetailsSecondRound[i]._PlayerNameText.text == _DerbyLevelMode._PlayerName)
					{
						_PlayerDetailsSecondRound[i]._HighLighted.texture = _HighLighted;
					}
				}
			}
		}

		if(_RoundText.text == "Semi Final")
		{
			for(int i =0; i < _PlayerDetailsThirdRound.Length; i++)
			{
				if(_PlayerDetailsThirdRound[i]._PlayerNameText != null)
				{
					if(_PlayerDetailsThirdRound[i]._PlayerNameText.text == _DerbyLevelMode._PlayerName)
					{
						_PlayerDetailsThirdRound[i]._HighLighted.texture = _HighLighted;
					}
				}
			}
		}
		
	}


	/// <summary>
	/// A level outside the three cases leaves the label unchanged.
	/// </summary>
	void SetDifficultytext()
	{
		switch(GameStatesmanager.instance._GameLevel)
		{
		case GameStatesmanager.GameLevel.Easy:
			_gamedifficulty.text = "Easy Level";
			break;
		case GameStatesmanager.GameLevel.Medium:
			_gamedifficulty.text = "Medium Level";
			break;
		case GameStatesmanager.GameLevel.Hard:
			_gamedifficulty.text = "Hard Level";
			break;
		}
	}

	void Wonplayerset()
	{
		// Every case, the default included, takes _PlayerTexture[10], so the winner picture is the
		// same whichever name won. The texture is read from that GUITexture at call time.
		switch (_WonPlayer.text)
		{
		case "Player1":
			_WonPlayerTexture.GetComponent<GUITexture>().texture = _PlayerTexture[10].GetComponent<GUITexture>().texture;
			break;
		case "Player2":
			_WonPlayerTexture.GetComponent<GUITexture>().texture = _PlayerTexture[10].GetComponent<GUITexture>().texture;
			break;
		case "Player4":
			_WonPlayerTexture.GetComponent<GUITexture>().texture = _PlayerTexture[10].GetComponent<GUITexture>().texture;
			break;
		case "Player5":
			_WonPlayerTexture.GetComponent<GUITexture>().texture = _PlayerTexture[10].GetComponent<GUITexture>().texture;
			break;
		case "Player6":
			_WonPlayerTexture.GetComponent<GUITexture>().texture = _PlayerTexture[10].GetComponent<GUITexture>().texture;
			break;
		case "Player7":
			_WonPlayerTexture.GetComponent<GUITexture>().texture = _PlayerTexture[10].GetComponent<GUITexture>().texture;
			break;
		case "Player8":
			_WonPlayerTexture.GetComponent<GUITexture>().texture = _PlayerTexture[10].GetComponent<GUITexture>().texture;
			break;
		case "Player9":
			_WonPlayerTexture.GetComponent<GUITexture>().texture = _PlayerTexture[10].GetComponent<GUITexture>().texture;
			break;
		case "Player10":
			_WonPlayerTexture.GetComponent<GUITexture>().texture = _PlayerTexture[10].GetComponent<GUITexture>().texture;
			
			
			break;
		default:
			_WonPlayerTexture.GetComponent<GUITexture>().texture = _PlayerTexture[10].GetComponent<GUITexture>().texture;
			break;
		}
	}
}
