/*
 * Hub for game lifecycle events. Other scripts subscribe to GameStart, GamePause and the rest.
 * Each Trigger method raises its event only when it has at least one subscriber, so triggering
 * with none does nothing. The static instance is set in Start, so subscribers that reach it must
 * start after this object.
 */
using UnityEngine;

public class EventManagerHomeRunDerby : MonoBehaviour
{

    public delegate void GameEvent();
    public event GameEvent GameStart;
    public event GameEvent GamePause;
    public event GameEvent GameResume;
    public event GameEvent GameRestart;
    public event GameEvent GameOver;
    public event GameEvent GameLevelComplited;

    public static EventManagerHomeRunDerby instance;

    void Start()
    {
        instance = this;   
    }
	
	public void GameStartTrigger()
	{
		if(GameStart != null)
		{
			GameStart() ;
		}
	}

	public void GamePauseTrigger()
	{
		if(GamePause != null)
		{
			GamePause() ;
		}
	}
	
	public void GameResumeTrigger()
	{
		if(GameResume != null)
		{
			GameResume() ;
		}
	}

	public void GameRestartTrigger()
	{
		if(GameRestart != null)
		{
			GameRestart() ;
		}
	}
	
	public void GameOverTrigger()
	{
		if(GameOver != null)
		{
			GameOver() ;
		}
	}

    public void GameLevelComplitedTrigger()
    {
        if (GameLevelComplited != null)
        {
            GameLevelComplited();
        }
    }

}
