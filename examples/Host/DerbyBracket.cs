/*
 * Builds the derby tournament's objects in scene 1. It fills the derby data of the scene's
 * DerbyLevelMode and of a separate DerbyLevelMode prefab, which the game-over screens in the
 * stadium part take through DerbyLevelModePrefab. It sets the ticket manager's prize arrays and
 * makes a background screen manager with one screen. It then builds four bracket screens on
 * SecondManager, and all four share the same result popups, highlight texture and texture data
 * manager. AddBracket must run after BuildScene1 has made the objects it finds by name and before
 * AddStadium reads DerbyLevelModePrefab.
 */
using UnityEngine;

namespace Example
{
	/// <summary>
	/// The derby tournament's part of scene 1: the four bracket screens on the secondary manager,
	/// their background manager, the level popups, the derby's data and its ticket prizes.
	/// </summary>
	public static partial class DerbyScenes
	{
		/// <summary>The bracket screens, as LevelSelect and the level screen's end load them.</summary>
		public static readonly string[] BracketScreens = { "AIAndPlayerData1", "AIAndPlayerData", "AIAndPlayerData2", "AIAndPlayerData3" };

		/// <summary>The names on the first round's board, slot 2 being the player's default name.</summary>
		public static readonly string[] BracketNames = { "Player1", "Player2", "Player", "Player4", "Player5", "Player6", "Player7", "Player8", "Player9", "Player10" };

		/// <summary>The derby object's prefab, that the game-over screen's TryAgain makes anew.</summary>
		public static Transform DerbyLevelModePrefab;

		/// <summary>
		/// Uses GameObject.Find, so "DerbyLevelMode", "DerbyModeTicketsManager" and
		/// "GameStatesmanager"-era objects of BuildScene1 must already exist, and SecondManager
		/// must be set, or the lookups throw on null.
		/// </summary>
		static partial void AddBracket()
		{
			// BracketData calls DerbyMode again, so the arrays BuildScene1 gave this object are
			// replaced with fresh ones before bands and names are written.
			DerbyLevelMode derby = GameObject.Find("DerbyLevelMode").GetComponent<DerbyLevelMode>();
			BracketData(derby);
			// The prefab is a second, independent DerbyLevelMode with identical data and its own
			// texture data manager child, separate from the scene object's.
			GameObject prefab = Build.Obj("DerbyLevelMode");
			BracketData(prefab.AddComponent<DerbyLevelMode>());
			Host.Prefab(prefab);
			DerbyLevelModePrefab = prefab.transform;

			// Both prize arrays hold three entries.
			DerbyModeTicketsManager tickets = GameObject.Find("DerbyModeTicketsManager").GetComponent<DerbyModeTicketsManager>();
			tickets._WonTickets = new int[] { 30, 60, 120 };
			tickets._wonTicketsLossInFinal = new int[] { 10, 20, 40 };

			// The start screen name is set before the screen is added, and it matches the one
			// screen built on the next line.
			ScreenManager bg = Build.Obj<ScreenManager>("ScreenManagerBg");
			bg._StartScreen = "DerbyTurnamentBg";
			Build.Screen<BackImage>(bg, "DerbyTurnamentBg");
			Host.Prefab(bg.gameObject);

			// Each popup prefab is built once and placed in all three slots of every bracket's
			// arrays.
			Transform complited = ResultPopup("LevelComplitedPopUp", PopUpManagerHomeRunDerby.PopUpType.LevelComplited);
			Transform failed = ResultPopup("LevelFailedPopUp", PopUpManagerHomeRunDerby.PopUpType.LevelFailed);
			Texture2D highLighted = Build.Art("HighLighted");
			foreach (string name in BracketScreens)
			{
				HandleAIAndPlayer bracket = Bracket(name);
				bracket._DerbyModeGuiBg = bg.transform;
				bracket._LevelComplitedPopUp = new Transform[] { complited, complited, complited };
				bracket._LevelFailedPopUp = new Transform[] { failed, failed, failed };
				bracket._HighLighted = highLighted;
				// The brackets take the scene object's texture data manager, not the prefab's.
				bracket._DerbyModeTextureDataManager = derby._DerbyModeTextureDataManager;
			}
		}

		/// <summary>The derby's data beyond DerbyMode: level bands, names, first load and textures.</summary>
		static void BracketData(DerbyLevelMode derby)
		{
			// DerbyMode creates three DerbyModeLevel entries and eleven players, which the loops
			// below index. Bands are read in pairs: level 0 gets 1 and 4, level 1 gets 4 and 8,
			// level 2 gets 8 and 12.
			DerbyMode(derby);
			int[] bands = { 1, 4, 4, 8, 8, 12 };
			for (int level = 0; level < 3; level++)
			{
				derby._DerbyModeLevel[level]._LevelType = new[] { "Easy", "Medium", "Hard" }[level];
				derby._DerbyModeLevel[level]._MinHomerunvalueAtStartLevel = bands[level * 2];
				derby._DerbyModeLevel[level]._MaxHomerunValueAtStartLevel = bands[level * 2 + 1];
			}
			// Only the first ten of the eleven players are renamed, so _player[10] keeps
			// DerbyMode's name "AI10".
			for (int i = 0; i < 10; i++) derby._player[i]._PlayerName = BracketNames[i];
			derby._LodingFirstTime = DerbyLevelMode.LodingFirstTime.YES;
			derby._DerbyModeTextureDataManager = Build.Obj<DerbyModeTextureDataManager>("DerbyModeTextureDataManager", derby.transform);
		}

		/// <summary>A level-complete or level-failed popup prefab.</summary>
		static Transform ResultPopup(string name, PopUpManagerHomeRunDerby.PopUpType type)
		{
			PopUpManagerHomeRunDerby popup = Popup(name, type);
			popup._resultpopup = true;
			return popup.transform;
		}

		/// <summary>One bracket screen: its buttons, its labels and the rows of the four rounds.</summary>
		static HandleAIAndPlayer Bracket(string name)
		{
			// Each of the eleven named buttons takes its own screen slot through Build.Image.
			// Build.Child finds these buttons by the same names below.
			HandleAIAndPlayer h = Build.Screen<HandleAIAndPlayer>(SecondManager, name,
				"FirstRound", "2ndRound", "ThirdRound", "FourthRound", "Play", "Tie", "TieBreak", "Skip", "Exit", "Achievement", "LeaderBoard");
			GameObject root = h.gameObject;
			h._StartButton = new GameObject[4];
			// All four start buttons are named "Start", so only this array tells them apart.
			// Build.Tap("Start") taps whichever active one FindObjectsOfType yields first.
			for (int i = 0; i < 4; i++) h._StartButton[i] = Build.Button("Start", root.transform);
			// A name differing from the list passed to Screen makes Child return null. For Tie and
			// TieBreak, that null would throw at the SetActive calls below.
			h._FirstRound = Build.Child(root, "FirstRound");
			h._SecondRound = Build.Child(root, "2ndRound");
			h._ThirdRound = Build.Child(root, "ThirdRound");
			h._FourthRound = Build.Child(root, "FourthRound");
			h._PlayButton = Build.Child(root, "Play");
			h._TieButton = Build.Child(root, "Tie");
			h._TieBreak = Build.Child(root, "TieBreak");
			h._TieButton.SetActive(false);
			h._TieBreak.SetActive(false);
			h._GameWonText = Build.Text("GameWonText", root.transform);
			h._GameWonText.gameObject.SetActive(false);
			h._WonPlayer = Build.Text("WonPlayer", root.transform);
			h._PlayerName = Build.Text("PlayerName", root.transform);
			h._RoundText = Build.Text("RoundText", root.transform);
			h._RoundText.transform.localPosition = new Vector3(0.5f, 0.95f, 0);
			MenuItemEntryAnim slide = h._RoundText.gameObject.AddComponent<MenuItemEntryAnim>();
			slide._EndPos = h._RoundText.transform.localPosition;
			slide._StartScale = slide._EndScale = Vector3.one;
			slide._Duration = 1f;
			h._gamedifficulty = Build.Text("gamedifficulty", root.transform);
			// Built with Obj, not Image, so it takes no slot and has no texture.
			h._WonPlayerTexture = Build.Obj<GUITexture>("WonPlayerTexture", root.transform);
			h._PlayerTexture = new GUITexture[11];
			for (int i = 0; i < 11; i++)
			{
				// The names are 1-based, so the eleven pictures run from PlayerTexture1 to
				// PlayerTexture11, and each starts disabled.
				h._PlayerTexture[i] = Build.Obj<GUITexture>("PlayerTexture" + (i + 1), root.transform);
				h._PlayerTexture[i].texture = Build.Art("PlayerTexture" + (i + 1));
				h._PlayerTexture[i].enabled = false;
			}

			h._PlayerDetails = new PlayerDetails[10];
			for (int i = 0; i < 10; i++)
			{
				PlayerDetails d = h._PlayerDetails[i] = new PlayerDetails();
				// Rows form two columns of five at x 0.1, each 0.05 lower than the last. Row 4
				// sits at 0.85 - 4 * 0.05 = 0.65, and row 7 at 0.55 - 2 * 0.05 = 0.45. Row 2 shows
				// "Player".
				d._PlayerObject = Row(root, "PlayerDetails" + i, 0.1f, (i < 5 ? 0.85f : 0.55f) - (i % 5) * 0.05f, BracketNames[i],
					out d._PlayerNameText, out d._GUITextObject, out d._EnableDisableTexture, out d._TieBreakerText, out d._HighLighted);
			}
			// Later rounds have 6, 4 and 2 rows at x 0.35, 0.6 and 0.85.
			h._PlayerDetailsSecondRound = SecondRows(root, "PlayerDetailsSecondRound", 6, 0.35f);
			h._PlayerDetailsThirdRound = SecondRows(root, "PlayerDetailsThirdRound", 4, 0.6f);
			h._PlayerDetailsFourthRound = SecondRows(root, "PlayerDetailsFourthRound", 2, 0.85f);
			return h;
		}

		/// <summary>
		/// Count must be at least 2, since count / 2 is a divisor. With count 6, rows 0 to 2 sit at
		/// 0.85, 0.80 and 0.75, and rows 3 to 5 at 0.55, 0.50 and 0.45. With count 2, row 0 sits at
		/// 0.85 and row 1 at 0.55.
		/// </summary>
		static PlayerDetailsSecondRound[] SecondRows(GameObject root, string name, int count, float x)
		{
			PlayerDetailsSecondRound[] rows = new PlayerDetailsSecondRound[count];
			for (int i = 0; i < count; i++)
			{
				PlayerDetailsSecondRound d = rows[i] = new PlayerDetailsSecondRound();
				d._PlayerObject = Row(root, name + i, x, (i < count / 2 ? 0.85f : 0.55f) - (i % (count / 2)) * 0.05f, "---",
					out d._PlayerNameText, out d._GUITextObject, out d._EnableDisableTexture, out d._TieBreakerText, out d._HighLighted);
			}
			return rows;
		}

		/// <summary>A board row: the player's picture, with its name, score, tie label and highlight.</summary>
		static GameObject Row(GameObject root, string name, float x, float y, string playerName,
			out GUIText nameText, out GUIText score, out GameObject texture, out GUIText tie, out GUITexture highLighted)
		{
			// Rows take no screen slot and are placed by x and y instead. Their child names repeat
			// in every row, so callers reach the children through the out fields, not Build.Child.
			GUITexture row = Build.Obj<GUITexture>(name, root.transform);
			row.transform.localPosition = new Vector3(x, y, 0);
			row.texture = Build.Art(name);
			nameText = Build.Text("PlayerNameText", row.transform);
			nameText.text = playerName;
			score = Build.Text("Score", row.transform);
			score.text = "---";
			texture = Build.Obj<GUITexture>("EnableDisableTexture", row.transform).gameObject;
			// The enable-disable picture starts inactive, and the highlight has no texture.
			texture.SetActive(false);
			tie = Build.Text("TieBreakerText", row.transform);
			highLighted = Build.Obj<GUITexture>("HighLighted", row.transform);
			return row.gameObject;
		}
	}
}
