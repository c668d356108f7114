using UnityEngine;

/// <summary>
/// Holds the derby tournament's ticket prizes and the award of the round just played, reached
/// through the static m_Instance field.
/// </summary>
public class DerbyModeTicketsManager : MonoBehaviour
{
	#region Members

	/// <summary>
	/// Represents the singleton instance
	/// </summary>
	public static DerbyModeTicketsManager m_Instance;

	/// <summary>
	/// Tickets won in the round just played: HandleAIAndPlayer sets it at the final and zeroes it
	/// when the player is out in round one; the game-over screen credits it and zeroes it.
	/// </summary>
	public int _WonTicketsAtPresentRound;

	/// <summary>
	/// Tickets for winning the final, indexed by GameStatesmanager.GameLevel (Easy 0, Medium 1,
	/// Hard 2).
	/// </summary>
	public int[] _WonTickets;

	/// <summary>
	/// Tickets for losing the final, indexed by GameStatesmanager.GameLevel (Easy 0, Medium 1,
	/// Hard 2).
	/// </summary>
	public int[] _wonTicketsLossInFinal;

	#endregion

	#region Methods

	/// <summary>
	/// Awake is called when the script instance is being loaded.
	/// </summary>
	void Awake()
	{
		m_Instance = this;
	}

	#endregion
}
