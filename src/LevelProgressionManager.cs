/*
 * Keeps the player's coins, tickets and level-progress score in fields mirrored to PlayerPrefs,
 * and derives a level and its score window from the progress score. Start grants the first-run
 * coins and tickets once, then loads the saved values, and only after that sets instance.
 */
using UnityEngine;

public class LevelProgressionManager : MonoBehaviour
{
	#region Members
	public static LevelProgressionManager instance;
	public int _Levelvalue;
	public int _ScoreInOneLevelMin;
	public int _ScoreInOneLevelExtraIncrese;
	public int _TotalCoin;

	/// <summary>
	/// Represents the total tickets, hidden in the inspector
	/// </summary>
	[HideInInspector]
	public int _TotalTickets;
	public int _TotalScoreForLevelProgression = 0;

	public int _LevelMinValue;
	public int _LevelMaxvalue;
	int miStartingGrantGiven;

	#endregion
	void Start()
	{
		miStartingGrantGiven = PlayerPrefs.GetInt("LoadticketandCoin");
		// The flag key reads 0 until it is first set, so this grant runs once per saved profile.
		if (miStartingGrantGiven == 0)
		{
			PlayerPrefs.SetInt("TotalCoin", 50);
			PlayerPrefs.SetInt("TotalTickets", 100);
			PlayerPrefs.SetInt("LoadticketandCoin", 1);
		}
		CoinTicketsInit();
		_TotalScoreForLevelProgression = PlayerPrefs.GetInt("TotalScoreForLevelProgression");
		_Levelvalue = PlayerPrefs.GetInt("Levelvalue");
		instance = this;
	}

	public void UpgrateCoins(int pCoinsAdded, bool bAdded = true)
	{
		switch (bAdded)
		{
			case false:
				_TotalCoin -= pCoinsAdded;
				break;

			case true:
				_TotalCoin += pCoinsAdded;
				break;
		}
		PlayerPrefs.SetInt("TotalCoin", _TotalCoin);
	}

	public void UpgrateTickets(int pTicketsAdded, bool bAdded = true)
	{
		switch (bAdded)
		{
			case false:
				_TotalTickets -= pTicketsAdded;
				break;

			case true:
				_TotalTickets += pTicketsAdded;
				break;
		}
		PlayerPrefs.SetInt("TotalTickets", _TotalTickets);
	}

	public void UpgrateTotalScoreForLevel(int pScoreAdded, bool bAdded = true)
	{
		switch (bAdded)
		{
			case false:
				_TotalScoreForLevelProgression -= pScoreAdded;
				break;

			case true:
				_TotalScoreForLevelProgression += pScoreAdded;
				break;
		}
		PlayerPrefs.SetInt("TotalScoreForLevelProgression", _TotalScoreForLevelProgression);
	}

	public void UpgrateLevelAllThing()
	{
		int first = 5000;
		int d = 100;
		int n = 2;
		int scoreSum = 0;
		scoreSum = first;
		// Level n costs first + (n-1)*d points, so scoreSum is the arithmetic-series total for n
		// levels. For example, a score of 10200 passes 5000 and 10100 and stops at n=4 with a sum
		// of 15300. That gives level 2, a max of 5200, and _LevelMinValue = 10200 - 10100 = 100,
		// the points earned into the current level.
		while (scoreSum < PlayerPrefs.GetInt("TotalScoreForLevelProgression"))
		{
			scoreSum = n * (2 * first + (n - 1) * d) / 2;
			n++;
		}
		_Levelvalue = (n - 2);
		_LevelMaxvalue = first + _Levelvalue * d;
		_LevelMinValue = PlayerPrefs.GetInt("TotalScoreForLevelProgression") - _Levelvalue * (2 * first + (_Levelvalue - 1) * d) / 2;
	}

	public void CoinTicketsInit()
	{
		_TotalCoin = PlayerPrefs.GetInt("TotalCoin");
		_TotalTickets = PlayerPrefs.GetInt("TotalTickets");
		PlayerPrefs.SetInt("TotalCoin", _TotalCoin);
		PlayerPrefs.SetInt("TotalTickets", _TotalTickets);
	}
}
