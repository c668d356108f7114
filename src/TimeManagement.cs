/*
 * Adds elapsed seconds to _TotalTime only while the game state is Play. The static instance is
 * assigned in Start, and the revive screens write this value.
 */
using UnityEngine;

public class TimeManagement : MonoBehaviour
{
	public static TimeManagement instance;
	
	public enum TimeBar
	{
		None,
		ArcadeModeTime,
		DerbyModeTime,
	}
	
	public float _TotalTime;
	
	public TimeBar _TimeBar;
	void Start ()
	{
		instance = this;
	}
	
	
	void Update ()
	{
		if(GameManagerHomeRunDerby.instance._gameState == GameManagerHomeRunDerby.GameState.Play)
		{
			_TotalTime += Time.deltaTime;
		}
	}
}
