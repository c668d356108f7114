using System.Collections.Generic;
using UnityEngine;

namespace Example
{
	/// <summary>
	/// The menu screens of scene 1 beyond the main menu, on the two screen managers that load them,
	/// and the scene objects their scripts reach: the render cameras of the bat and glove shop, the
	/// game-play background sound, the touch input of the scrolling pages, and, while the stadium's
	/// part is unwritten, stand-ins for the batter's walk-in, its animations and cameras.
	/// </summary>
	public static partial class DerbyScenes
	{
		static partial void AddMenus()
		{
			AddMenuSceneObjects();
			AddOverlayInfo();
			AddShop();
			AddBatAndGlove();
			AddSettings();
			AddHowToPlay();
			AddCreditsAndPopups();
			AddDerbyEntry();
			AddRoundStart();
			AddLevelAreas();
		}

		/// <summary>A prefab of a sound that plays once and goes.</summary>
		static GameObject SoundPrefab(string name)
		{
			AudioSource source = Build.Obj<AudioSource>(name);
			source.clip = Build.Sound(name);
			source.gameObject.AddComponent<AutoDestroyHomeRunDerby>();
			return Host.Prefab(source.gameObject);
		}

		static void AddMenuSceneObjects()
		{
			GameStatesmanager states = GameObject.Find("GameStatesmanager").GetComponent<GameStatesmanager>();
			states._Gloverender = RenderCamera("Gloverender");
			states._Batrender = RenderCamera("Batrender");
			states._Arrowrender = RenderCamera("Arrowrender");
			SoundManagerHomeRunDerby sound = GameObject.Find("SoundManagerHomeRunDerby").GetComponent<SoundManagerHomeRunDerby>();
			sound._GamePlayBgSfX = Build.Obj<AudioSource>("GamePlayBgSfX").gameObject;
			sound.pickup = Build.Sound("pickup");
			Build.Obj<InputHandlerHomeRunDerby>("InputHandlerHomeRunDerby");
		}

		static GameObject RenderCamera(string name)
		{
			GameObject camera = Build.Obj<Camera>(name).gameObject;
			camera.SetActive(false);
			return camera;
		}

		/// <summary>The main overlay's info labels, which custom builds show in place of the coin and ticket icons.</summary>
		static void AddOverlayInfo()
		{
			GameObject prefab = System.Array.Find(MainManager._Screens, s => s.name == "MainPageHomeRunDerby");
			MainMenuPageManagerHomeRunDerby overlay = prefab.GetComponent<MainMenuPageManagerHomeRunDerby>();
			overlay._Goticketinfo = Build.Text("TicketInfo", prefab.transform).gameObject;
			overlay._Gocoininfo = Build.Text("CoinInfo", prefab.transform).gameObject;
			overlay._Goticket = Build.Child(prefab, "TicketsImage");
			overlay._Gocoin = Build.Child(prefab, "CoinImage");
		}

		/// <summary>The shop on the secondary manager and the totals it refreshes on the main one.</summary>
		static void AddShop()
		{
			Build.Screen<ShopPage>(SecondManager, "ShopPage", "Exit",
				"BuyCoins1", "BuyCoins2", "BuyCoins3", "BuyCoins4", "BuyTicket1", "BuyTicket2", "BuyTicket3", "BuyTicket4");
			MainMenuPageManagerHomeRunDerby info = Build.Screen<MainMenuPageManagerHomeRunDerby>(MainManager, "TicketsandCoinInfo");
			info._TotalCoins = Build.Text("TotalCoins", info.transform);
			info._TotalTickets = Build.Text("TotalTickets", info.transform);
		}

		/// <summary>The bat and glove shop pages, from the main menu and from the derby's level select.</summary>
		static void AddBatAndGlove()
		{
			GameObject noCoins = Build.Obj("NoCoinsPopUp");
			Build.Image("NoCoins", noCoins.transform);
			noCoins.AddComponent<AutoDestroyHomeRunDerby>();
			Host.Prefab(noCoins);
			BatOrGlove("HandCannon", HandCannonGUIManager.Page.HandCannon, HandCannonGUIManager.Mode.Arcade, noCoins);
			BatOrGlove("Glove", HandCannonGUIManager.Page.Glove, HandCannonGUIManager.Mode.Arcade, noCoins);
			BatOrGlove("HandCannonFromDerby", HandCannonGUIManager.Page.HandCannon, HandCannonGUIManager.Mode.Derby, noCoins);
		}

		static void BatOrGlove(string name, HandCannonGUIManager.Page page, HandCannonGUIManager.Mode mode, GameObject noCoins)
		{
			HandCannonGUIManager shop = Build.Screen<HandCannonGUIManager>(SecondManager, name, "Exit",
				"Buy2", "Buy3", "Buy4", "Buy5", "Buy6", "Equip1", "Equip2", "Equip3", "Equip4", "Equip5", "Equip6",
				"Bat", "Gloves", "Setting", "LeaderBoard", "GameCentre");
			shop._Page = page;
			shop._Mode = mode;
			shop._NoCoinsPopUp = noCoins.transform;
			// Slot 0 is owned from the first load on, so its buy mark is no button.
			GameObject[] buy = new GameObject[6], equip = new GameObject[6], equiped = new GameObject[6];
			buy[0] = Build.Image("Buy1", shop.transform).gameObject;
			for (int i = 0; i < 6; i++)
			{
				if (i > 0) buy[i] = Build.Child(shop.gameObject, "Buy" + (i + 1));
				equip[i] = Build.Child(shop.gameObject, "Equip" + (i + 1));
				equiped[i] = Build.Image("Equiped" + (i + 1), shop.transform).gameObject;
			}
			Build.Set(shop, "_Buy", buy);
			Build.Set(shop, "_Equip", equip);
			Build.Set(shop, "_Equiped", equiped);
		}

		/// <summary>The settings pages of the menus and the pause page of play, all PauseScreen.</summary>
		static void AddSettings()
		{
			GameObject buttonSound = SoundPrefab("ButtonSound");
			Setting("SettingPage", PauseScreen.SettingPage.SettingMain, buttonSound);
			Setting("SettingPageWithAlphonso", PauseScreen.SettingPage.SettingMain, buttonSound);
			Setting("PauseMenu", PauseScreen.SettingPage.SettingPause, buttonSound);
		}

		static void Setting(string name, PauseScreen.SettingPage kind, GameObject buttonSound)
		{
			PauseScreen page = Build.Screen<PauseScreen>(SecondManager, name, "Resume", "Bat", "Gloves", "Credits", "Quit", "Back",
				"SoundOn", "SoundOFF", "SFXOn", "SFXOff", "Tutorialon", "Tutorialoff", "OptOutOn", "OptOutOff",
				"LeaderBoard", "Achievement", "PrivacyPolicy");
			GameObject root = page.gameObject;
			Build.Set(page, "_SettingPage", kind);
			Build.Set(page, "_SoundOn", Build.Child(root, "SoundOn"));
			Build.Set(page, "_SoundOff", Build.Child(root, "SoundOFF"));
			Build.Set(page, "_SFXOn", Build.Child(root, "SFXOn"));
			Build.Set(page, "_SFXOff", Build.Child(root, "SFXOff"));
			Build.Set(page, "_TutorialOn", Build.Child(root, "Tutorialon"));
			Build.Set(page, "_Tutorialoff", Build.Child(root, "Tutorialoff"));
			Build.Set(page, "_OptOutOn", Build.Child(root, "OptOutOn"));
			Build.Set(page, "_OptOutOff", Build.Child(root, "OptOutOff"));
			Build.Set(page, "_GoButtonSound", buttonSound);
			Platformtextureswitch platform = root.AddComponent<Platformtextureswitch>();
			platform._Leaderboard = Build.Child(root, "LeaderBoard");
			platform._Achievement = Build.Child(root, "Achievement");
			platform._GoBat = Build.Child(root, "Bat");
			platform._GoGloves = Build.Child(root, "Gloves");
			platform._LeaderboardNormalAndroid = platform._LeaderboardPressedAndroid = Build.Art("LeaderboardAndroid");
			platform._AchievementNormalAndroid = platform._AchievementPressedAndroid = Build.Art("AchievementAndroid");
			// Custom builds move the bat and gloves into the hidden buttons' places, animations included.
			foreach (GameObject moved in new[] { platform._GoBat, platform._GoGloves })
			{
				moved.AddComponent<MenuItemEntryAnim>()._EndPos = moved.transform.position;
				moved.GetComponent<MenuItemEntryAnim>()._StartScale = moved.GetComponent<MenuItemEntryAnim>()._EndScale = moved.transform.localScale;
				moved.GetComponent<MenuItemEntryAnim>()._Duration = 0;
				moved.AddComponent<MenuItemExitAnim>()._EndPos = moved.transform.position;
				moved.GetComponent<MenuItemExitAnim>()._StartScale = moved.GetComponent<MenuItemExitAnim>()._EndScale = moved.transform.localScale;
				moved.GetComponent<MenuItemExitAnim>()._Duration = 0;
			}
		}

		/// <summary>The three tutorial pages.</summary>
		static void AddHowToPlay()
		{
			HowToPlayManagerHomeRunDerby page1 = HowToPlayPage("HowToPlay1HomeRunDerby", "Next1", "previous1");
			TutorialScene tilt = Tutorial(page1);
			tilt._Device = Build.Image("Device", tilt.transform).transform;
			tilt._HitPosition = Build.Image("HitPosition", tilt.transform).transform;
			HowToPlayManagerHomeRunDerby page2 = HowToPlayPage("HowToPlay2HomeRunDerby", "Next2", "Prev2");
			Tutorial(page2)._Nextpressed = true;
			HowToPlayManagerHomeRunDerby page3 = HowToPlayPage("HowToPlay3HomeRunDerby", "Prev3");
			Tutorial(page3)._Rulepage = true;
		}

		/// <summary>A page's tutorial animation: the tilted device and hit marker, or the tapping hand.</summary>
		static TutorialScene Tutorial(HowToPlayManagerHomeRunDerby page)
		{
			TutorialScene tutorial = Build.Obj<TutorialScene>("TutorialScene", page.transform);
			tutorial.MacTutorial = new[] { Build.Obj("MacTutorial", tutorial.transform) };
			tutorial._GoPresshand = Build.Image("Presshand", tutorial.transform).gameObject;
			tutorial._GoNormalhand = Build.Image("Normalhand", tutorial.transform).gameObject;
			tutorial._GoTabimage = Build.Image("Tabimage", tutorial.transform).transform;
			return tutorial;
		}

		static HowToPlayManagerHomeRunDerby HowToPlayPage(string name, params string[] pageButtons)
		{
			List<string> buttons = new List<string>(pageButtons) { "Play", "infoback" };
			HowToPlayManagerHomeRunDerby page = Build.Screen<HowToPlayManagerHomeRunDerby>(SecondManager, name, buttons.ToArray());
			page._GoplayButton = Build.Child(page.gameObject, "Play");
			page._Goplaytext = Build.Text("Playtext", page.transform).gameObject;
			page._Goplaydropshadow = Build.Text("Playdropshadow", page.transform).gameObject;
			page._Gomain = Build.Child(page.gameObject, "infoback");
			page._Gomaintext = Build.Text("Maintext", page.transform).gameObject;
			page._Gomainshadowtext = Build.Text("Mainshadowtext", page.transform).gameObject;
			return page;
		}

		/// <summary>The credits (its text drifts up and follows a drag) and the popups of the main manager.</summary>
		static void AddCreditsAndPopups()
		{
			CreditPage credits = Build.Screen<CreditPage>(SecondManager, "CreditPage", "Exit");
			Build.Child(credits.gameObject, "Exit").AddComponent<MenuItemExitAnim>();
			GameObject text = Build.Obj("CreditsText", credits.transform);
			text.AddComponent<MenuItemExitAnim>();
			GuiSiftManager sift = text.AddComponent<GuiSiftManager>();
			sift._GuiElement = text.transform;
			sift._Creditpage = true;
			sift._MinMosition = 0;
			sift._MaxPosition = 1;
			GameObject bar = Build.Obj("Bar", credits.transform);
			bar.AddComponent<MenuItemExitAnim>();
			barScroll scroll = bar.AddComponent<barScroll>();
			scroll._parent = text.transform;
			scroll._iscredit = true;
			Build.Screen<Exitpopups>(MainManager, "Wanttoexitpopup", "YesButton", "NoButton");
			Build.Screen<Emptyscreen>(MainManager, "EmptyScreen");
		}

		/// <summary>The derby's level select and its no-tickets popup.</summary>
		static void AddDerbyEntry()
		{
			LevelSelect select = Build.Screen<LevelSelect>(SecondManager, "LevelSelect", "PlayEasy", "PlayMedium", "PlayHard",
				"Hand Cannon", "Exit", "Bat", "Gloves", "Setting", "Achievement", "LeaderBoard");
			select._LevelEasyCount = Build.Text("LevelEasyCount", select.transform);
			select._LevelMediumCount = Build.Text("LevelMediumCount", select.transform);
			select._LevelHardCount = Build.Text("LevelHardCount", select.transform);
			NotEnoughTickets popup = Build.Screen<NotEnoughTickets>(SecondManager, "NoMoreTicketspopup", "Gotoshop", "watchvideos", "NoButton");
			popup._GoShopButton = Build.Child(popup.gameObject, "Gotoshop");
			popup._GoVideoAds = Build.Child(popup.gameObject, "watchvideos");
		}

		/// <summary>
		/// The pre-round screens of each mode and the countdown 3, 2, 1 whose last step (named on to
		/// "CountDown") loads the mode's level screen.
		/// </summary>
		static void AddRoundStart()
		{
			Build.Screen<GloveCannon>(SecondManager, "EnventryHomeRunDerby", "Play");
			Build.Screen<GloveCannon>(SecondManager, "EnventryHomeRunDerbyClassic", "Play");
			GloveCannon derby = Build.Screen<GloveCannon>(SecondManager, "EnventryHomeRunDerbyForDerbyMode", "Play");
			derby._Mode = GloveCannon.Mode.Derby;
			string[] chain = { "CountDown3", "CountDown2", "CountDown1" };
			GameObject pauseSound = SoundPrefab("PauseSound");
			for (int i = 0; i < chain.Length; i++)
			{
				CountDownHomeRunDerby count = Build.Screen<CountDownHomeRunDerby>(SecondManager, chain[i]);
				Build.Image("Number", count.transform);
				count._CountDownName = i + 1 < chain.Length ? chain[i + 1] : "CountDown";
				count._CountDownSound = Build.Sound(chain[i]);
				count.PauseSoundPrefab = pauseSound;
				if (i + 1 == chain.Length) count._GoClip = Build.Sound("Go");
			}
		}

		/// <summary>The scroll list of level areas, on the secondary manager, and the six area screens it loads on the main one.</summary>
		static void AddLevelAreas()
		{
			Scrolling list = Build.Screen<Scrolling>(SecondManager, "LevelAreaList",
				"LevelArea1", "LevelArea2", "LevelArea3", "LevelArea4", "LevelArea5", "LevelArea6");
			list._PageCount = 2;
			for (int i = 1; i <= 6; i++) Build.Screen<Emptyscreen>(MainManager, "LevelArea" + i);
		}
	}
}
