/*
 * Countdown screen shown before play. Start initializes the items, records the start time, looks
 * up the ball generator on the TabControls object and starts the background sound. When the entry
 * animation finishes, it plays a pause or countdown sound, then loads either the named next screen
 * or a level screen picked by game mode. When the exit animation finishes, it plays the go clip.
 */
using UnityEngine;

public class CountDownHomeRunDerby : GUIItemsManager {

	private float mfStartTime;
	public string _CountDownName;
	public BallGenerationHomeRunDerby _BallGeneration;
	public AudioClip _CountDownSound;
	public GameObject PauseSoundPrefab;
	public AudioClip _GoClip;
	
	void Start () {
		Init ();
		mfStartTime = Time.time;
		_BallGeneration = GameObject.Find ("TabControls").GetComponent<BallGenerationHomeRunDerby>();

		SoundManagerHomeRunDerby.instance.BGSFXSound ();
	}
	
	public override void OnSelectedEvent (GUIItem item)
	{
		if (meState == eGUI_ITEMS_MANAGER_STATE.Settled)
		{
			if (item.name == "TabToStartGame")
			{
			}
		}
	}

	public override void OnEntryAnimationCompleted ()
	{
		// Pause takes precedence: while paused, the pause sound prefab is spawned instead of the
		// countdown clip. Sound plays only when the SFX pref is 0, which is also its value when
		// the key is missing.
		if (GameManagerHomeRunDerby.instance._gameState == GameManagerHomeRunDerby.GameState.Pause && PlayerPrefs.GetInt("SFX") == 0)
		{
			Instantiate (PauseSoundPrefab);
		}
		else if (_CountDownSound != null && PlayerPrefs.GetInt("SFX") == 0)
		{
			AudioSource.PlayClipAtPoint (_CountDownSound, Vector3.zero);
		}

		// Any name other than exactly "CountDown" chains to that screen. Only "CountDown" moves on
		// to a level, and a mode absent from the switch loads nothing.
		if (_CountDownName != "CountDown")
		{
			_screenManager.LoadScreen (_CountDownName);
		}
		else
		{
			switch (GameManagerHomeRunDerby.instance._GameMode)
			{
			case GameManagerHomeRunDerby.GameMode.Arcade:  _screenManager.LoadScreen ("GameLevelManagerHomeRunDerby");
				break;
				
			// The tie-break is played on the Derby level screen.
			case GameManagerHomeRunDerby.GameMode.TieBreak:
			case GameManagerHomeRunDerby.GameMode.Derby: _screenManager.LoadScreen ("GameLevelManagerHomeRunDerbyModeDerby");
				break;
				
			case GameManagerHomeRunDerby.GameMode.Classic: _screenManager.LoadScreen ("GameLevelManagerHomeClassic");
				break;
			}
		}
	}

	public override void OnExitAnimationCompleted ()
	{

		if (_GoClip != null && PlayerPrefs.GetInt("SFX") == 0)
		{
			AudioSource.PlayClipAtPoint (_GoClip, Vector3.zero);
		}

	}
}
