/*
 * Drives the booted menu through its buttons, the Escape key and the mouse, then checks screens,
 * saved prefs, counters and platform requests after each step. Each test starts from the base
 * constructor's reset engine in the Free build. It may seed prefs with Stock before Boot, or
 * Reboot as another build type partway through. Shown reads which screen each of the two managers,
 * DerbyScenes.MainManager and SecondManager, is presenting. Most taps are followed by a one-second
 * run so that entry and exit animations settle before anything is asserted.
 */
using System.Linq;
using Example;
using PlatformServices;
using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>The menu jobs, each run from its buttons after the boot to the main menu.</summary>
	public class MenuTests : Game
	{
		/// <summary>The screen a manager shows: its child whose exit has not begun.</summary>
		static string Shown(ScreenManager manager)
		{
			// Walks the manager's children in transform order and returns the first one that is
			// neither exiting nor closed, so a screen that is still entering already counts as
			// shown. Returns null when every child is exiting or closed, which the tests use to
			// check that a manager shows nothing.
			foreach (Transform child in manager.transform)
			{
				GUIItemsManager screen = child.GetComponent<GUIItemsManager>();
				if (screen.meState != eGUI_ITEMS_MANAGER_STATE.ExitAnimation && screen.meState != eGUI_ITEMS_MANAGER_STATE.Closed) return child.name;
			}
			return null;
		}

		/// <summary>Presses Escape for a frame.</summary>
		static void Back()
		{
			// The key is down for a single 1/30 s step. It is then released, and the host runs a
			// second so the resulting screen change settles before the caller asserts.
			Host.SetKey(KeyCode.Escape, true);
			Host.Step(1f / 30f);
			Host.SetKey(KeyCode.Escape, false);
			Host.Run(1f);
		}

		/// <summary>
		/// Looked up again on each access, so it follows the LevelProgression object of whichever
		/// scene is loaded. It is null when no active object has that name.
		/// </summary>
		static LevelProgressionManager Progress { get { return Find<LevelProgressionManager>("LevelProgression"); } }

		[Fact]
		public void MainMenuRemovesAdsOnlyWhenPaidQuitsOnBackAndSendsPlayToTheTutorialFirst()
		{
			Boot();
			GameObject removeAds = Build.Child(GameObject.Find("MainPageHomeRunDerbySecondary"), "removeadsbutton");
			Assert.True(removeAds.activeSelf);
			Assert.False(Build.Child(GameObject.Find("MainPageHomeRunDerbySecondary"), "GoogleSign").activeSelf);
			// This first tap is not paid, so the button stays and Removeads remains 0. Only after
			// MakeNextPurchasePaid does the same tap hide the button and store 1.
			Tap("MainPageHomeRunDerbySecondary", "removeadsbutton");
			Assert.True(removeAds.activeSelf);
			Assert.Equal(0, PlayerPrefs.GetInt("Removeads"));
			Platform.MakeNextPurchasePaid();
			Tap("MainPageHomeRunDerbySecondary", "removeadsbutton");
			Assert.False(removeAds.activeSelf);
			Assert.Equal(1, PlayerPrefs.GetInt("Removeads"));
			// The main menu has no Back item, and Escape there is expected to request quit.
			Assert.Null(Build.Child(GameObject.Find("MainPageHomeRunDerbySecondary"), "Back"));
			Back();
			Assert.True(Host.QuitRequested);

			// On a fresh start, Play is expected to empty the main manager and open the first
			// how-to-play page in Arcade mode.
			Tap("MainPageHomeRunDerbySecondary", "Play");
			Host.Run(1f);
			Assert.Equal("EmptyScreen", Shown(DerbyScenes.MainManager));
			Assert.Equal("HowToPlay1HomeRunDerby", Shown(DerbyScenes.SecondManager));
			Assert.Equal(GameManagerHomeRunDerby.GameMode.Arcade, GameManagerHomeRunDerby.instance._GameMode);
		}

		[Fact]
		public void BuildTypesShowTheirWidgetsCustomQuitsAndPremiumSignsInAndOut()
		{
			DerbyScenes.BuildType = eEXTERNAL_Build_Type.Custom;
			// 50 coins and 0 tickets, so the level-select play below runs into the no-tickets
			// popup.
			Stock(50, 0);
			Boot();
			GameObject overlay = GameObject.Find("MainPageHomeRunDerby"), menu = GameObject.Find("MainPageHomeRunDerbySecondary");
			// In the Custom build the ticket and coin info show, while both image buttons,
			// remove-ads and the sign-in button are hidden, checked in that order.
			Assert.Equal(new[] { true, true, false, false, false, false }, new[] { Build.Child(overlay, "TicketInfo"), Build.Child(overlay, "CoinInfo"),
				Build.Child(overlay, "TicketsImage"), Build.Child(overlay, "CoinImage"), Build.Child(menu, "removeadsbutton"), Build.Child(menu, "GoogleSign") }.Select(g => g.activeSelf).ToArray());
			Tap("MainPageHomeRunDerbySecondary", "Derby");
			Host.Run(1f);
			Build.Tap("PlayEasy");
			Host.Run(1f);
			GameObject popup = GameObject.Find("NoMoreTicketspopup");
			// In this build the popup offers neither the shop nor a video.
			Assert.False(Build.Child(popup, "Gotoshop").activeSelf);
			Assert.False(Build.Child(popup, "watchvideos").activeSelf);

			// Reloads as CustomWithQuit, where tapping BackToMenuBtnPlay is expected to request
			// quit.
			Reboot(eEXTERNAL_Build_Type.CustomWithQuit);
			Tap("MainPageHomeRunDerbySecondary", "BackToMenuBtnPlay");
			Assert.True(Host.QuitRequested);

			// Premium: the loading scene has signed the user in, so the sign-out label shows.
			Reboot(eEXTERNAL_Build_Type.Premium);
			// Found again, because the earlier menu object came from the previous load.
			menu = GameObject.Find("MainPageHomeRunDerbySecondary");
			Assert.False(Build.Child(menu, "BackToMenuBtnPlay").activeSelf);
			Assert.Equal(new[] { false, true }, new[] { "Signintext", "Signouttext" }.Select(n => Build.Child(menu, n).activeSelf).ToArray());
			// Each tap of the sign-in button toggles the signed-in state and swaps the two labels;
			// the labels are checked after each tap.
			Tap("MainPageHomeRunDerbySecondary", "GoogleSign");
			Assert.False(ExternalInterfaceHandler.Instance.IsUserSignedIn);
			Assert.Equal(new[] { true, false }, new[] { "Signintext", "Signouttext" }.Select(n => Build.Child(menu, n).activeSelf).ToArray());
			Tap("MainPageHomeRunDerbySecondary", "GoogleSign");
			Assert.True(ExternalInterfaceHandler.Instance.IsUserSignedIn);
			Assert.True(Build.Child(menu, "Signouttext").activeSelf);
			Tap("MainPageHomeRunDerbySecondary", "LeaderBoard");
			Tap("MainPageHomeRunDerbySecondary", "Achievement");
			// The last four platform requests, in order: the sign-out and sign-in from the two
			// taps, then the score and achievement displays.
			Assert.Equal(new[] { "SignOut", "SignIn", "Show_Score", "Show_Achievement" }, Platform.Requests.Skip(Platform.Requests.Count - 4).ToArray());
		}

		/// <summary>Loads the first scene again as a build of another type, and steps to its settled main menu.</summary>
		static void Reboot(eEXTERNAL_Build_Type type)
		{
			// Unlike Boot, this does not call Register again. The type is set before the load so
			// the reloaded scene comes up as that build.
			DerbyScenes.BuildType = type;
			Host.LoadScene(0);
			Host.Run(5f);
		}

		[Fact]
		public void OverlayGrantsTicketsOnlyForAWatchedVideoAndOpensTheShop()
		{
			// A saved score of 7000; the check after Boot confirms that booting leaves it
			// unchanged.
			PlayerPrefs.SetInt("TotalScoreForLevelProgression", 7000);
			Boot();
			// The overlay's GUIItems, inactive ones included, in hierarchy order.
			Assert.Equal(new[] { "watchvideos", "TicketsImage", "CoinImage", "Submit" }, GameObject.Find("MainPageHomeRunDerby").GetComponentsInChildren<GUIItem>(true).Select(i => i.name));
			Assert.Equal(7000, PlayerPrefs.GetInt("TotalScoreForLevelProgression"));
			// With no watched video this tap leaves the first start's 100 tickets. After
			// MakeNextVideoWatched the next tap adds 10, so the overlay text reads 110.
			Build.Tap("watchvideos");
			Assert.Equal(100, Progress._TotalTickets);
			Platform.MakeNextVideoWatched();
			Build.Tap("watchvideos");
			Assert.Equal("110", Find<MainMenuPageManagerHomeRunDerby>("MainPageHomeRunDerby")._TotalTickets.text);

			// Opened from the main menu, the shop keeps its origin at None.
			Build.Tap("CoinImage");
			Host.Run(1f);
			Assert.Equal("TicketsandCoinInfo", Shown(DerbyScenes.MainManager));
			Assert.Equal("ShopPage", Shown(DerbyScenes.SecondManager));
			Assert.Equal(GameStatesmanager.ShopPageType.None, GameStatesmanager.instance._ShopPageType);
		}

		[Fact]
		public void ShopAddsCoinsOnlyAfterTheTestMakesThePurchasePaidAndReturnsToThePageItCameFrom()
		{
			Boot();
			// Opens the shop. The two unpaid purchases below leave the starting 50 coins and 100
			// tickets untouched.
			Build.Tap("TicketsImage");
			Host.Run(1f);
			Build.Tap("BuyCoins1");
			Build.Tap("BuyTicket4");
			Assert.Equal(50, Progress._TotalCoin);
			Assert.Equal(100, Progress._TotalTickets);
			// A paid BuyCoins2 takes coins from 50 to 3500, shown in TicketsandCoinInfo. A paid
			// BuyTicket3 takes the saved tickets from 100 to 350.
			Platform.MakeNextPurchasePaid();
			Build.Tap("BuyCoins2");
			Assert.Equal(3500, Progress._TotalCoin);
			Assert.Equal("3500", Find<MainMenuPageManagerHomeRunDerby>("TicketsandCoinInfo")._TotalCoins.text);
			Platform.MakeNextPurchasePaid();
			Build.Tap("BuyTicket3");
			Assert.Equal(350, PlayerPrefs.GetInt("TotalTickets"));

			// Exit from a shop opened on the main menu restores both main-menu screens.
			Build.Tap("Exit");
			Host.Run(1f);
			Assert.Equal("MainPageHomeRunDerby", Shown(DerbyScenes.MainManager));
			Assert.Equal("MainPageHomeRunDerbySecondary", Shown(DerbyScenes.SecondManager));

			// From the bat and glove pages the shop returns to the page it was opened on.
			Tap("MainPageHomeRunDerbySecondary", "Bat");
			Host.Run(1f);
			Build.Tap("TicketsImage");
			Host.Run(1f);
			// Opened from the bat page, the shop records FromHandCannon, and Exit goes back to
			// HandCannon.
			Assert.Equal(GameStatesmanager.ShopPageType.FromHandCannon, GameStatesmanager.instance._ShopPageType);
			Build.Tap("Exit");
			Host.Run(1f);
			Assert.Equal("MainPageHomeRunDerby", Shown(DerbyScenes.MainManager));
			Assert.Equal("HandCannon", Shown(DerbyScenes.SecondManager));
			Build.Tap("Gloves");
			Host.Run(1f);
			Build.Tap("CoinImage");
			Host.Run(1f);
			Assert.Equal("ShopPage", Shown(DerbyScenes.SecondManager));
			// Escape in a shop opened from Gloves returns to the Glove page, just as Exit did for
			// the bat page.
			Back();
			Assert.Equal("MainPageHomeRunDerby", Shown(DerbyScenes.MainManager));
			Assert.Equal("Glove", Shown(DerbyScenes.SecondManager));
		}

		/// <summary>Starts with coins and tickets other than the first start's 50 and 100, and the tutorial passed.</summary>
		static void Stock(int coins, int tickets)
		{
			// Called before Boot in every test here, so the stored values are in place when the
			// menu loads.
			PlayerPrefs.SetInt("LoadticketandCoin", 1);
			PlayerPrefs.SetInt("TotalCoin", coins);
			PlayerPrefs.SetInt("TotalTickets", tickets);
			PlayerPrefs.SetInt("Tutorialset", 1);
		}

		[Fact]
		public void BatShopSellsForCoinsOrShowsThePopupAndEquipsTheBatSkin()
		{
			// With 600 coins, Buy3 brings up the no-coins popup and leaves HandCannon2 at 0. Buy2
			// then costs 500, leaving 100 in both the progress count and the overlay text.
			Stock(600, 100);
			Boot();
			Tap("MainPageHomeRunDerbySecondary", "Bat");
			Host.Run(1f);
			Assert.Equal("HandCannon", Shown(DerbyScenes.SecondManager));
			Build.Tap("Buy3");
			Assert.NotNull(GameObject.Find("NoCoinsPopUp(Clone)"));
			Assert.Equal(0, PlayerPrefs.GetInt("HandCannon2"));
			Build.Tap("Buy2");
			Assert.Equal(100, Progress._TotalCoin);
			Assert.Equal("100", Find<MainMenuPageManagerHomeRunDerby>("MainPageHomeRunDerby")._TotalCoins.text);
			Assert.Equal(1, PlayerPrefs.GetInt("HandCannon1"));
			// Equipping moves HandCannon1 from 1 to 2 and sets HandCannon0 to 1. It also puts the
			// second bat material on the batsman's bat and shows Equiped2.
			Build.Tap("Equip2");
			Assert.Equal(2, PlayerPrefs.GetInt("HandCannon1"));
			Assert.Equal(1, PlayerPrefs.GetInt("HandCannon0"));
			Assert.Same(PlayerWalkHomeRunDerby.instance._BarMaterials[1], Build.Child(GameObject.Find("batsman animation-4"), "Bat").GetComponent<Renderer>().material);
			Assert.True(Build.Child(GameObject.Find("HandCannon"), "Equiped2").activeSelf);
			Build.Tap("Exit");
			Host.Run(1f);
			Assert.Equal("MainPageHomeRunDerbySecondary", Shown(DerbyScenes.SecondManager));
		}

		[Fact]
		public void SettingsSwitchPrefsAndIconsAndGoBackWhereTheyCameFrom()
		{
			Boot();
			Tap("MainPageHomeRunDerbySecondary", "Setting");
			Host.Run(1f);
			GameObject page = GameObject.Find("SettingPage");
			Assert.False(Build.Child(page, "Bat").activeSelf);
			// After these taps all three prefs are 1, each On icon hides while its OFF icon shows,
			// and the game no longer shows the tutorial page.
			Build.Tap("SoundOn");
			Build.Tap("SFXOn");
			Build.Tap("Tutorialon");
			Assert.Equal(new[] { 1, 1, 1 }, new[] { PlayerPrefs.GetInt("Sound"), PlayerPrefs.GetInt("SFX"), PlayerPrefs.GetInt("Tutorialset") });
			Assert.Equal(new[] { false, true, false, true }, new[] { "SoundOn", "SoundOFF", "Tutorialon", "Tutorialoff" }.Select(n => Build.Child(page, n).activeSelf).ToArray());
			Assert.False(GameManagerHomeRunDerby.instance.Tutorialpage);
			Back();
			Assert.Equal("MainPageHomeRunDerbySecondary", Shown(DerbyScenes.SecondManager));

			// Settings opened from the Glove page return there through their Back item.
			Tap("MainPageHomeRunDerbySecondary", "Gloves");
			Host.Run(1f);
			Build.Tap("Setting");
			Host.Run(1f);
			Build.Tap("Back");
			Host.Run(1f);
			Assert.Equal("Glove", Shown(DerbyScenes.SecondManager));

			// The Alphonso build's page keeps its mic buttons to the mic's state.
			Reboot(eEXTERNAL_Build_Type.FreeWithAlphonso);
			Tap("MainPageHomeRunDerbySecondary", "Setting");
			Host.Run(1f);
			Assert.Equal("SettingPageWithAlphonso", Shown(DerbyScenes.SecondManager));
			page = GameObject.Find("SettingPageWithAlphonso");
			// OptOutOn starts shown; tapping it turns the mic on and swaps to OptOutOff.
			Assert.Equal(new[] { true, false }, new[] { "OptOutOn", "OptOutOff" }.Select(n => Build.Child(page, n).activeSelf).ToArray());
			Build.Tap("OptOutOn");
			Assert.True(ExternalInterfaceHandler.Instance.IsMicOn);
			Assert.Equal(new[] { false, true }, new[] { "OptOutOn", "OptOutOff" }.Select(n => Build.Child(page, n).activeSelf).ToArray());
		}

		[Fact]
		public void HowToPlayPagesTurnAndItsPlayMarksTheTutorialPassedAndStartsTheWalkIn()
		{
			Boot();
			Tap("MainPageHomeRunDerbySecondary", "HowToPlay");
			Host.Run(1f);
			// Opened from the menu, the first page hides Play. Next1, Prev2 and previous1 then
			// step through the pages and back to the menu.
			Assert.False(Build.Child(GameObject.Find("HowToPlay1HomeRunDerby"), "Play").activeSelf);
			Build.Tap("Next1");
			Host.Run(1f);
			Assert.Equal("HowToPlay2HomeRunDerby", Shown(DerbyScenes.SecondManager));
			Build.Tap("Prev2");
			Host.Run(1f);
			Build.Tap("previous1");
			Host.Run(1f);
			Assert.Equal("MainPageHomeRunDerbySecondary", Shown(DerbyScenes.SecondManager));
			// Escape and infoback both close the tutorial as well.
			Tap("MainPageHomeRunDerbySecondary", "HowToPlay");
			Host.Run(1f);
			Back();
			Assert.Equal("MainPageHomeRunDerbySecondary", Shown(DerbyScenes.SecondManager));
			Tap("MainPageHomeRunDerbySecondary", "HowToPlay");
			Host.Run(1f);
			Build.Tap("infoback");
			Host.Run(1f);

			// Opened through ClassicMode, the first page hides infoback. Its Play marks the
			// tutorial passed, empties the main manager and starts the batter walking on the Walk
			// clip.
			Tap("MainPageHomeRunDerbySecondary", "ClassicMode");
			Host.Run(1f);
			Assert.False(Build.Child(GameObject.Find("HowToPlay1HomeRunDerby"), "infoback").activeSelf);
			Tap("HowToPlay1HomeRunDerby", "Play");
			Assert.Equal(1, PlayerPrefs.GetInt("Tutorialset"));
			Assert.Null(Shown(DerbyScenes.MainManager));
			Assert.Equal(PlayerWalkHomeRunDerby.Walk.WalkEnable, PlayerWalkHomeRunDerby.instance._walk);
			Assert.Equal("Walk", AnimationHandlerHomeRunDerby.instance._BatterPlayer.GetComponent<Animation>().playingClip);
		}

		[Fact]
		public void CreditsDriftAndFollowADragAndTheExitPopupsNoClearsItAndYesReloadsTheScene()
		{
			Boot();
			Tap("MainPageHomeRunDerbySecondary", "CreditPage");
			Host.Run(1f);
			// Escape on the credits puts the game state back on the Main page.
			Back();
			Assert.Equal(GameStatesmanager.GamePage.Main, GameStatesmanager.instance._GamePage);

			// With the text starting higher up, the bar stays put until the text moves.
			Build.Child(DerbyScenes.SecondManager._Screens.First(s => s.name == "CreditPage"), "CreditsText").transform.localPosition = new Vector3(0, 0.5f, 0);
			Tap("MainPageHomeRunDerbySecondary", "CreditPage");
			Host.Run(1f);
			// After one second the bar is still at y 0, to five places. After two more seconds the
			// text has risen above its 0.5 start and the bar has dropped below 0.
			Assert.Equal(0f, GameObject.Find("Bar").transform.position.y, 5);
			Host.Run(2f);
			Transform text = GameObject.Find("CreditsText").transform;
			Assert.True(text.position.y > 0.5f);
			Assert.True(GameObject.Find("Bar").transform.position.y < 0);
			// A 200-pixel upward drag within one frame pushes the text above 2. After release and
			// three seconds it is expected back near 1, to one decimal place.
			Host.SetMouse(new Vector3(500, 100, 0), true);
			Host.Step(1f / 30f);
			Host.SetMouse(new Vector3(500, 300, 0), true);
			Host.Step(1f / 30f);
			Assert.True(text.position.y > 2);
			Host.SetMouse(new Vector3(500, 300, 0), false);
			Host.Run(3f);
			Assert.Equal(1f, text.position.y, 1);
			Build.Tap("Exit");
			Host.Run(1f);
			Assert.Equal("MainPageHomeRunDerbySecondary", Shown(DerbyScenes.SecondManager));

			// As the bracket's Exit does: the secondary manager's input off, the popup on the main one.
			DerbyScenes.SecondManager.DisableInput();
			DerbyScenes.MainManager.LoadScreen("Wanttoexitpopup");
			Host.Run(1f);
			// No returns the main manager to EmptyScreen and turns the secondary manager's input
			// back on.
			Build.Tap("NoButton");
			Host.Run(1f);
			Assert.Equal("EmptyScreen", Shown(DerbyScenes.MainManager));
			Assert.False(DerbyScenes.SecondManager.InputDisabled);
			DerbyScenes.MainManager.LoadScreen("Wanttoexitpopup");
			Host.Run(1f);
			// Yes reloads the scene, so DerbyScenes.MainManager becomes a different manager
			// showing the main page.
			ScreenManager before = DerbyScenes.MainManager;
			Build.Tap("YesButton");
			Host.Run(1f);
			Assert.NotSame(before, DerbyScenes.MainManager);
			Assert.Equal("MainPageHomeRunDerby", Shown(DerbyScenes.MainManager));
		}

		[Fact]
		public void LevelSelectChargesTicketsForTheBracketOrOpensTheNoTicketsPopup()
		{
			// With 20 tickets, the first PlayMedium opens the no-tickets popup. A watched video
			// adds 10, making 30, and the later PlayMedium takes 25, leaving 5.
			Stock(50, 20);
			Boot();
			Tap("MainPageHomeRunDerbySecondary", "Derby");
			Host.Run(1f);
			Assert.Equal("LevelSelect", Shown(DerbyScenes.SecondManager));
			Build.Tap("PlayMedium");
			Host.Run(1f);
			Assert.Equal("NoMoreTicketspopup", Shown(DerbyScenes.SecondManager));
			Platform.MakeNextVideoWatched();
			Build.Tap("watchvideos");
			Assert.Equal(30, Progress._TotalTickets);
			Build.Tap("NoButton");
			Host.Run(1f);

			// A trip to the bat page and out through Exit returns to LevelSelect rather than the
			// main menu.
			Build.Tap("Bat");
			Host.Run(1f);
			Build.Tap("Exit");
			Host.Run(1f);
			Assert.Equal("LevelSelect", Shown(DerbyScenes.SecondManager));
			// Held before the charge so its new value can be checked afterwards.
			GUIText tickets = Find<MainMenuPageManagerHomeRunDerby>("MainPageHomeRunDerby")._TotalTickets;
			Build.Tap("PlayMedium");
			Host.Run(1f);
			Assert.Equal(5, Progress._TotalTickets);
			Assert.Equal("5", tickets.text);
			Assert.Equal(GameStatesmanager.GameLevel.Medium, GameStatesmanager.instance._GameLevel);
			Assert.Equal(GameManagerHomeRunDerby.GameMode.Derby, GameManagerHomeRunDerby.instance._GameMode);
			Assert.Equal("EmptyScreen", Shown(DerbyScenes.MainManager));
			Assert.Equal("AIAndPlayerData1", Shown(DerbyScenes.SecondManager));

			// The bracket's failed and completed popups name the same level, the first.
			HandleAIAndPlayer bracket = Find<HandleAIAndPlayer>("AIAndPlayerData1");
			// Each popup gets one step after it is made so its text is filled in before it is
			// read. MediumLevelCount is expected to be 1.
			PopUpManagerHomeRunDerby failed = Object.Instantiate(bracket._LevelFailedPopUp[0]).GetComponent<PopUpManagerHomeRunDerby>();
			Host.Step(1f / 30f);
			PopUpManagerHomeRunDerby complited = Object.Instantiate(bracket._LevelComplitedPopUp[0]).GetComponent<PopUpManagerHomeRunDerby>();
			Host.Step(1f / 30f);
			Assert.Equal(new[] { "1", "1" }, new[] { failed._PopUpText[0].text, complited._PopUpText[0].text });
			Assert.Equal(1, PlayerPrefs.GetInt("MediumLevelCount"));
		}

		[Fact]
		public void RoundStartCountsDownWhileTheBatterWalksInThenLoadsTheLevelScreen()
		{
			Boot();
			Tap("MainPageHomeRunDerbySecondary", "Play");
			Host.Run(1f);
			// Here previous1 on the first tutorial page leads on to EnventryHomeRunDerby rather
			// than to the menu, because Play opened the tutorial.
			Build.Tap("previous1");
			Host.Run(1f);
			Assert.Equal("EnventryHomeRunDerby", Shown(DerbyScenes.SecondManager));
			CameraEnableDisableHomeRunDerby cameras = CameraEnableDisableHomeRunDerby.instance;
			PlayerWalkHomeRunDerby walk = PlayerWalkHomeRunDerby.instance;
			// Play turns on the rotating camera and places the batter 1 unit left of its target x.
			Tap("EnventryHomeRunDerby", "Play");
			Assert.True(cameras._RotateCameraClone.activeSelf);
			Assert.Equal(walk._PlayerPositionObject.position.x - 1, walk.transform.position.x, 3);
			// One screen is recorded per 1/30 s step: each countdown screen lasts exactly one
			// frame, and the arcade level screen follows.
			string[] seen = new string[3];
			for (int i = 0; i < 3; i++)
			{
				seen[i] = Shown(DerbyScenes.SecondManager);
				Host.Step(1f / 30f);
			}
			Assert.Equal(new[] { "CountDown3", "CountDown2", "CountDown1" }, seen);
			Assert.Equal(DerbyScenes.ArcadeLevel, Shown(DerbyScenes.SecondManager));
			// Three seconds later the batter has reached the target, the walk script is disabled,
			// and the normal cameras have replaced the rotating one.
			Host.Run(3f);
			Assert.False(walk.enabled);
			Assert.Equal(walk._PlayerPositionObject.position.x, walk.transform.position.x, 3);
			Assert.False(cameras._RotateCameraClone.activeSelf);
			Assert.True(cameras._AllCameraParent.activeSelf);
		}

		[Fact]
		public void LevelAreaListScrollsOnADragAndATapLoadsThatArea()
		{
			Boot();
			// No script loads the list; it is loaded here as a screen of the secondary manager.
			DerbyScenes.SecondManager.LoadScreen("LevelAreaList");
			Host.Run(1f);
			Transform area = GameObject.Find("LevelArea1").transform;
			// A 600-pixel leftward drag within one frame moves the area by 600/Screen.width, for
			// example 0.5 on a 1200-pixel-wide screen. After release the area settles exactly one
			// unit left of where it started.
			float x = area.position.x;
			Host.SetMouse(new Vector3(800, 300, 0), true);
			Host.Step(1f / 30f);
			Host.SetMouse(new Vector3(200, 300, 0), true);
			Host.Step(1f / 30f);
			Assert.Equal(x - 600f / Screen.width, area.position.x, 3);
			Host.SetMouse(new Vector3(200, 300, 0), false);
			Host.Run(1f);
			Assert.Equal(x - 1f, area.position.x, 3);
			// Tapping an area empties the secondary manager and shows that area's screen on the
			// main manager.
			Build.Tap("LevelArea4");
			Host.Run(1f);
			Assert.Null(Shown(DerbyScenes.SecondManager));
			Assert.Equal("LevelArea4", Shown(DerbyScenes.MainManager));
		}
	}
}
