using UnityEngine;

/// <summary>
/// Central store of per-mode limits, running counters and render camera toggles, reached through
/// the static instance field.
/// </summary>
public class GameStatesmanager : MonoBehaviour
{
	#region NonPublic Members

	private static System.Collections.Generic.Dictionary<string, int> at;

	#endregion

	#region Enums

	/// <summary>
	/// Represents the differetn game levels.
	/// </summary>
	public enum GameLevel
	{
		/// <summary>
		/// Represents the easy level
		/// </summary>
		Easy = 0,

		/// <summary>
		/// Represents the medium level
		/// </summary>
		Medium = 1,

		/// <summary>
		/// Represents the hard level
		/// </summary>
		Hard = 2
	}

	/// <summary>
	/// Represents the differetn game page.
	/// </summary>
	public enum GamePage
	{
		/// <summary>
		/// Represents the None level
		/// </summary>
		None = 0,

		/// <summary>
		/// Represents the Main level
		/// </summary>
		Main = 1
	}

	/// <summary>
	/// Refers to the setting performecd on the respective shop types
	/// </summary>
	public enum ShopPageType
	{
		/// <summary>
		/// Represents the none page.
		/// </summary>
		None = 0,

		/// <summary>
		/// Represents the glove Shop Page.
		/// </summary>
		FromGlove = 1,

		/// <summary>
		/// Represents the HandCannon Shop Page.
		/// </summary>
		FromHandCannon = 2,

		/// <summary>
		/// Represents the agen lvl sel Shop Page.
		/// </summary>
		FromLevelSelect = 3,
	}

	/// <summary>
	/// Refers to the page the settings were opened from
	/// </summary>
	public enum eSettingfrom
	{

		Main = 0,
		ArcadeGlove = 1,
		ArcadehandCannon = 2,
		ClassicGlove = 3,
		ClassicHandCannon = 4,
		DerbyGlove = 5,
		LevelSelect = 6,
		Credits = 7


	}

	#endregion

	#region Members

	/// <summary>
	/// Represents the game level.
	/// </summary>
	public GameLevel _GameLevel;

	/// <summary>
	/// Represents the ShopPage type.
	/// </summary>
	public ShopPageType _ShopPageType;

	/// <summary>
	/// Represents the Gamepage.
	/// </summary>
	public GamePage _GamePage;

	/// <summary>
	/// Represents the page the settings were opened from.
	/// </summary>
	public eSettingfrom _Pagename;

	/// <summary>
	/// Represents the Gametime for the Arcade Mode. 
	/// </summary>
	public int _Gametime = 90;

	/// <summary>
	/// Represents the count of times player can be gameover during play in ARcade Mode.  
	/// </summary>
	public int _GameoverCount = 7;

	/// <summary>
	/// Represents the maximum ball travel(in metres) value set for ARcade Mode. 
	/// </summary>
	public int _MaximumBallTravelled = 20000;

	/// <summary>
	/// Represents the maximum homerun value set for ARcade Mode. 
	/// </summary>
	public int _MaximumHomeRun = 25;

	/// <summary>
	/// Represents the maximum LongestStrek value set for ARcade Mode. 
	/// </summary>
	public int _MaximumLongestStrek = 10;

	/// <summary>
	/// Represents the maximum LongestHomerun value set for ARcade Mode.
	/// </summary>
	public int _MaximumLongestHr = 2000;

	/// <summary>
	/// Represents the maximum Score value set for ARcade Mode.
	/// </summary>
	public int _MaximumScore = 20000;

	/// <summary>
	/// Represents the maximum BallTravelled(in metres) value set for Derby Mode.
	/// </summary>       
	public int _MaximumBallTravelledDerby = 30000;

	/// <summary>
	/// Represents the maximum HomeRun value set for Derby Mode.
	/// </summary>
	public int _MaximumHomeRunDerby = 30;

	/// <summary>
	/// Represents the maximum LongestStrek value set for Derby Mode
	/// </summary>
	public int _MaximumLongestStrekDerby = 10;

	/// <summary>
	/// Represents the maximum LongestHr value set for Derby Mode
	/// </summary>
	public int _MaximumLongestHrDerby = 2000;

	/// <summary>
	/// Represents the maximum Score value set for Derby Mode
	/// </summary>
	public int _MaximumScoreDerby = 40000;

	/// <summary>
	/// Represents the retry conditon from Derby Mode Game
	/// </summary>
	public bool _RetryfromDerby = true;

	/// <summary>
	/// Represents the maximum BallTravelled(in metres) value set for Classic Mode
	/// </summary>
	public int _MaximumBallTravelledClassic = 30000;

	/// <summary>
	/// Represents the maximum HomeRun value set for Classic Mode
	/// </summary>
	public int _MaximumHomeRunClassic = 30;

	/// <summary>
	/// Represents the maximum LongestStrek value set for Classic Mode
	/// </summary>
	public int _MaximumLongestStrekClassic = 10;

	/// <summary>
	/// Represents the maximum LongestHr value set for classic Mode
	/// </summary>
	public int _MaximumLongestHrClassic = 2000;

	/// <summary>
	/// Represents the maximum Score value set for Classic Mode
	/// </summary>
	public int _MaximumScoreClassic = 40000;

	/// <summary>
	/// Represents the variable for setting the time
	/// </summary>
	public int _SetGametime;

	/// <summary>
	/// Represents the variable for Arcade Mode for the revive option for gameover
	/// </summary>
	public bool _isRevive = false;

	/// <summary>
	/// Represents the gameover count
	/// </summary>
	public int _SetGameoverCount;

	/// <summary>
	/// Represents the bool value for Derbymode gameover status
	/// </summary>
	public bool _isDerbyGameover = false;

	/// <summary>
	/// Represents the whooshpopup count
	/// </summary>
	public int _Whoospopupcount;

	/// <summary>
	/// Represents the bool value for the gameType
	/// </summary>
	public bool _fromlevelselect;

	/// <summary>
	/// Represents the Glove scene Camera
	/// </summary>
	public GameObject _Gloverender;

	/// <summary>
	/// Represents the BatScene Camera
	/// </summary>
	public GameObject _Batrender;

	/// <summary>
	/// Represents the ArrowScene Camera
	/// </summary>
	public GameObject _Arrowrender;

	/// <summary>
	/// Represents all the items(balloons) which must be added on background
	/// </summary>
	public GameObject[] _itemsOnBackground;

	/// <summary>
	/// Represents the Multiplier gameobject
	/// </summary>
	public GameObject _Multiplier;

	/// <summary>
	/// Represents the singleton instance
	/// </summary>
	public static GameStatesmanager instance = null;

	/// <summary>
	/// Represents the total ball travelled in homerun mode
	/// </summary>
	public int _BallTravelled = 0;

	/// <summary>
	/// Represents the total homerun in homerun mode
	/// </summary>
	public int _HomeRunCount = 0;

	/// <summary>
	/// Represents the total homerun in homerun derby mode
	/// </summary>
	public int _TotalHomeRunCountForDerbyMode = 0;

	/// <summary>
	/// Represents the longest streak temp in homerun mode
	/// </summary>
	public int _LongestStrekTemp = 0;

	/// <summary>
	/// Represents the longest streak in homerun mode
	/// </summary>
	public int _LongestStrek = 0;

	/// <summary>
	/// Represents the total homerun hit in single game
	/// </summary>
	public int _TotalHomeRun = 0;

	/// <summary>
	/// Represents the total tie count in single game
	/// </summary>
	public int _TotalTieCount = 0;

	/// <summary>
	/// Represents the highest distance homerun in single game
	/// </summary>
	public int _HighestDistanceHomeRun = 0;

	/// <summary>
	/// Reference to store the name of pages
	/// </summary>
	public string pagename = "null";

	/// <summary>
	/// Represents the batter transform reference
	/// </summary>
	public Transform _Player;

	/// <summary>
	/// Represents the local batter position in level
	/// </summary>
	private Vector3 mplayerPosition;

	/// <summary>
	/// Represents the total homerun Special
	/// </summary>
	public int _SpecialHomeRunCount = 0;

	/// <summary>
	/// Represents the total homerun Silver
	/// </summary>
	public int _SilverHomeRunCount = 0;

	/// <summary>
	/// Represents the max.homerun Special
	/// </summary>
	public int _MaximumSpecialHomeRun = 25;

	/// <summary>
	/// Used for storing total home runs
	/// </summary>
	private int totalhomerun;

	/// <summary>
	/// Used for storing total light hit value
	/// </summary>
	private int totallighthit;

	/// <summary>
	/// Represents whether the revive time is available
	/// </summary>
	public bool _isrevivetime = true;

	/// <summary>
	/// Used for loading font texture
	/// </summary>
	public GameObject _GUITextOnlyForLoadingFontTexture;
	#endregion

	#region Methods

	/// <summary>
	/// Sets the static instance when Unity constructs the component, which happens before Awake and
	/// Start, so other scripts can reach it early.
	/// </summary>
	private GameStatesmanager()
	{
		instance = this;
	}

	/// <summary>
	/// Use this for initialization
	/// </summary>
	void Start()
	{
		// Must run before the game time and game-over copies below, and it caches the batter
		// position that Init(false) later restores.
		Init(true);

		// The text object is only needed long enough to load its font texture, so it is hidden
		// once the scene starts.
		_GUITextOnlyForLoadingFontTexture.SetActive(false);

		// The working copies start from the inspector values, so a mode can count them down and
		// reset them later without losing the configured totals.
		_SetGametime = _Gametime;
		_SetGameoverCount = _GameoverCount;
	}

	/// <summary>
	/// Pauses the game
	/// </summary>
	void GamePause()
	{

	}

	/// <summary>
	/// Resumes the game
	/// </summary>
	void GameResume()
	{

	}

	/// <summary>
	/// Gets the variables
	/// </summary>
	public void Init(bool pSetPosition)
	{
		// True stores the current batter position; false puts the batter back there and re-enables
		// its walk script. Calling false before any true call restores a zero vector.
		switch (pSetPosition)
		{
			case true:
				mplayerPosition = _Player.position;
				break;

			case false:
				_Player.position = mplayerPosition;
				// Looks up the object by exact name each time, so renaming it in the scene makes
				// this throw.
				GameObject.Find("batsman animation-4").GetComponent<PlayerWalkHomeRunDerby>().enabled = true;
				break;
		}
	}

	/// <summary>
	/// Represents the logic to increase or freeze the streak
	/// </summary>
	/// <param name="pStrek"></param>
	public void LongestStrek(bool pStrek)
	{
		// A miss resets the running streak, while a hit extends it and raises the best streak only
		// when exceeded. For example, hits 1,2,3, a miss, then 1,2 leaves the best at 3.
		switch (pStrek) //if homerun is misssed
		{
			case false:
				_LongestStrekTemp = 0; //reset to zero
				break;

			case true:
				_LongestStrekTemp++;
				if ((_LongestStrekTemp - _LongestStrek) > 0)
				{
					_LongestStrek = _LongestStrekTemp;
				}
				break;
		}
	}

	/// <summary>
	/// Represents the logic to reset the value for next game
	/// </summary>
	public void ResrtAllvalueForNextDerbyMode()   //For next contest derby mode
	{
		// Clears only the derby counters and score; tie, special, silver and total home run counts
		// keep their values.
		_HomeRunCount = 0;
		_TotalHomeRunCountForDerbyMode = 0;
		_LongestStrek = 0;
		_LongestStrekTemp = 0;
		_HighestDistanceHomeRun = 0;
		_BallTravelled = 0;
		// Depends on the derby scoring singleton being present in the scene.
		ScoringHomeRunDerby.instance._Score = 0;
	}

	public void enableRenderTexture(string prendertype)
	{
		// Enables one camera by exact name; an unknown name does nothing, and cameras already on
		// stay on.
		switch (prendertype)
		{
			case "Gloverender":
				_Gloverender.SetActive(true);
				break;
			case "Batrender":
				_Batrender.SetActive(true);
				break;
			case "Arrowrender":
				_Arrowrender.SetActive(true);
				break;
		}
	}

	//// disable all render texture

	public void disableRenderTexture()
	{
		_Gloverender.SetActive(false);
		_Batrender.SetActive(false);
		_Arrowrender.SetActive(false);
	}
	#endregion
}
