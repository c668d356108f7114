using UnityEngine;

namespace Example
{
	/// <summary>
	/// The HomeRunDerby build's scenes, as its engine scenes would hold them: scene 0 with
	/// LoadingScene and ExternalInterfaceHandler, scene 1 with the game, its stadium and its menus.
	/// The parts of scene 1 are built in the partial files beside this one.
	/// </summary>
	public static partial class DerbyScenes
	{
		/// <summary>The inspector's build type of ExternalInterfaceHandler.</summary>
		public static eEXTERNAL_Build_Type BuildType = eEXTERNAL_Build_Type.Free;

		/// <summary>The main screen manager of scene 1 ("ScreenManager").</summary>
		public static ScreenManager MainManager;

		/// <summary>The secondary screen manager of scene 1 ("ScreenManagerSecondery").</summary>
		public static ScreenManager SecondManager;

		/// <summary>Registers both scenes with the host.</summary>
		public static void Register()
		{
			Host.RegisterScene(0, BuildScene0);
			Host.RegisterScene(1, BuildScene1);
		}

		static void BuildScene0()
		{
			Build.NewScene();
			Build.Obj<LoadingScene>("LoadingScene");
			Build.Obj<ExternalInterfaceHandler>("ExternalInterfaceHandler")._BuildType = BuildType;
		}

		static void BuildScene1()
		{
			Build.NewScene();
			Build.Obj<GUITexture>("LoadingImage");
			GameHandler handler = Build.Obj<GameHandler>("GameHandler");
			MainManager = handler._MainScreenManager = Build.Obj<ScreenManager>("ScreenManager");
			SecondManager = handler._SecondryScreenManager = Build.Obj<ScreenManager>("ScreenManagerSecondery");
			MainManager._StartScreen = "MainPageHomeRunDerby";
			SecondManager._StartScreen = "MainPageHomeRunDerbySecondary";
			Build.Obj<LevelProgressionManager>("LevelProgression");
			Build.Obj<SoundManagerHomeRunDerby>("SoundManagerHomeRunDerby");
			Build.Obj<DerbyModeTicketsManager>("DerbyModeTicketsManager");
			Build.Obj<AchievementHandler>("AchievementHandler");
			DerbyMode(Build.Obj<DerbyLevelMode>("DerbyLevelMode"));
			GameStatesmanager states = Build.Obj<GameStatesmanager>("GameStatesmanager");
			states._Multiplier = Build.Obj("Multipler");
			states._GUITextOnlyForLoadingFontTexture = Build.Obj("GUITextOnlyForLoadingFontTexture");
			states._Player = Build.Obj("batsman animation-4").transform;
			GameManagerHomeRunDerby game = Build.Obj<GameManagerHomeRunDerby>("GameManagerHomeRunDerby");
			game._Camera = new GameObject[9];
			for (int i = 0; i < 9; i++)
			{
				game._Camera[i] = Build.Obj("Camera" + i);
				game._Camera[i].AddComponent<Camera>();
				game._Camera[i].AddComponent<SmoothLookAtHomeRunDerby>();
				game._Camera[i].SetActive(false);
			}
			game.CameraPrePosition = new Vector3[9];
			game.CameraPreRotation = new Vector3[9];
			game._Dampping = new float[9];
			game._IncreseDampping = new float[9];
			game._CameraTimeIenterval = new float[9];
			AddMainMenu();
			AddMenus();
			AddBracket();
			AddStadium();
		}

		/// <summary>The derby's inspector data: the score bands of each level and the players of each round.</summary>
		public static void DerbyMode(DerbyLevelMode derby)
		{
			derby._DerbyModeLevel = new DerbyModeLevel[] { new DerbyModeLevel(), new DerbyModeLevel(), new DerbyModeLevel() };
			derby._InternalLevelChangeValue = new int[] { 2, 4, 6, 8 };
			derby._player = new Player[11];
			derby._playerFirstSaveData = new Player[10];
			for (int i = 0; i < 11; i++) derby._player[i] = new Player { _PlayerName = "AI" + i };
			for (int i = 0; i < 10; i++) derby._playerFirstSaveData[i] = new Player();
			derby._playerSecondRound = Round(7);
			derby._playerThirdRound = Round(5);
			derby._playerFourthRound = Round(2);
		}

		static PlayerForSecondRound[] Round(int count)
		{
			PlayerForSecondRound[] players = new PlayerForSecondRound[count];
			for (int i = 0; i < count; i++) players[i] = new PlayerForSecondRound();
			return players;
		}

		static void AddMainMenu()
		{
			MainMenuPageManagerHomeRunDerby overlay = Build.Screen<MainMenuPageManagerHomeRunDerby>(MainManager, "MainPageHomeRunDerby",
				"watchvideos", "TicketsImage", "CoinImage", "Submit");
			overlay._TotalCoins = Build.Text("TotalCoins", overlay.transform);
			overlay._TotalTickets = Build.Text("TotalTickets", overlay.transform);
			MainMenuPageManagerHomeRunDerbySecondery menu = Build.Screen<MainMenuPageManagerHomeRunDerbySecondery>(SecondManager, "MainPageHomeRunDerbySecondary",
				"Play", "ClassicMode", "Derby", "Gloves", "Bat", "CreditPage", "Setting", "HowToPlay", "removeadsbutton", "GoogleSign",
				"LeaderBoard", "Achievement", "BackToMenuBtnPlay");
			menu._removeads = Build.Child(menu.gameObject, "removeadsbutton");
			menu._Googlesign = Build.Child(menu.gameObject, "GoogleSign");
			menu._Signintext = Build.Text("Signintext", menu.transform).gameObject;
			menu._Signouttext = Build.Text("Signouttext", menu.transform).gameObject;
			Build.Set(menu, "BackToMenuBtn", Build.Child(menu.gameObject, "BackToMenuBtnPlay"));
		}

		/// <summary>The menu screens beyond the main menu.</summary>
		static partial void AddMenus();

		/// <summary>The derby bracket's screens and popups.</summary>
		static partial void AddBracket();

		/// <summary>The stadium and the batting screens.</summary>
		static partial void AddStadium();
	}
}
