using UnityEngine;

public class LevelManagementHomeRunDerby : MonoBehaviour {

	public static LevelManagementHomeRunDerby instance;
	
	private bool mbGameOver;
	
	public float _TotalHealthRest = 1;
	
	public float _MaxHealth = 1;
	
	void Start () 
	{
		instance = this;
	}
	
	/// <summary>
	/// Health is clamped at 0, and reaching it fires the game over event and latches mbGameOver once.
	/// </summary>
	public void HealthBarIncreseDecrese(float pHealthReduce, bool pIncrese)
	{
		switch(pIncrese)
		{
		case false: _TotalHealthRest -= pHealthReduce;
		break;
		
		case true: _TotalHealthRest += pHealthReduce;
		break;
		}
		
		if(_TotalHealthRest <= 0 && mbGameOver == false)
		{
			_TotalHealthRest = 0;
			
			EventManagerHomeRunDerby.instance.GameOverTrigger();
			
			mbGameOver = true;
		}
	}
	
	private void GameOverLastPitch()
	{
	}
}
