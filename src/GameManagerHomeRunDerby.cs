/*
 * Holds the shared game state for the derby: a static instance, the mode and state enums other
 * scripts compare against, and the cameras that follow a struck ball. Start snapshots nine follow
 * cameras and their SmoothLookAtHomeRunDerby settings. A shot can then enable one camera aimed at
 * the ball, and a later disable call restores them all. It also switches background music from
 * PlayerPrefs, sets the score multiplier, and tracks home run and miss streaks to set the
 * pitcher's mood and throw delay.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameManagerHomeRunDerby : MonoBehaviour 
{
	
	/// <summary>
	/// Assigned in Start, so it is only dependable once this object's Start has run.
	/// </summary>
	public static GameManagerHomeRunDerby instance;
	
	public bool Tutorialpage = true;
	
	public float _TotalGameTime;
	
	public enum GameMode{
		None,
		Arcade,
		Derby,
		Classic,
		TieBreak
	};
	
	public enum GameState
	{
		None,
		Play,
		Pause,
		Resume,
		Retry,
		GameOver
	};
	
	public enum CameraLookAt
	{
		LookAt,
		NotLookAt,
		Pause
	};
	
	public enum GameOverTime
	{
		NoneState,
		ReadyForGameOverState,
		GameOverState
	};
	
	public enum GameCameraMovement
	{
		None,
		ExtraCameraEnable,
		ExtraCameraDisable,
	};
	
	public enum ShotHit
	{
		None,
		Coming,
		Hit,
		fall,
		Miss
	};
	
	public enum TimeRunning
	{
		None,
		Running
	};
	
	public enum HitBall
	{
		None,
		CanHit,
		NotHit,
		Hit
	};
	
	public enum ExtraPitcherGoodSadFeel
	{
		None,
		GoodFeelling,
		SadFeelling
	}
	
	public GameState _gameState;
	
	public GameCameraMovement _GameCameraMovement;
	public Transform _MainCamera; 
	
	public Transform _SecondryCameraOutGame;
	public Transform _SecondryCameraInGame;
	
	public Transform _BallCamera;
	
	public TextMesh _ScoreText;
	string msScreenText;
	
	public bool _CameraFollow;
	
	public Transform _SecondryCameraOutBg;
	
	public GameObject[] _Camera;
	
	public Vector3[] CameraPrePosition;
	public Vector3[] CameraPreRotation;
	
	int CameraEnableCount;
	
	public float[] _Dampping;
	public float[] _IncreseDampping;
	public float[] _CameraTimeIenterval;
	
	public GameObject _SlowEffectCamera;
	public GameObject _CameraParticleEffect;
	
	public bool Tutorialfrommain;
	
	public bool _isStickimagerendered;
	
	public GameOverTime _GameOverTime;
	
	public TimeRunning _TimeRunning;
	
	public HitBall _HitBall;
	
	public int _TextureValue;
	
	//Extra Time
	
	public int _ExtraHomeRunTime;
	
	public GameObject _ExtraTime;
	
	public int _TotalScore;
	
	public GameLevelManagerHomeRunDerby _GameLevelManager;
	
	public AudioSource _BGMusicSound;
	
	public GameObject _BonusPopUp;
	public GameObject _BonusParticles;
	
	public int _CameraActiveValue;
	
	public Transform[] _CameraActive;
	
	private Vector3 _ParticlesPosition;
	
	public GameObject[] _GuiParticles;
	
	public GameObject _BgSound;
	
	public bool _scorePopUp = true;
	
	public CameraLookAt _CameraLookAt;
	public ShotHit _ShotHit;
	
	public float _BallThrowTime = 0.25f;
	
	public GameMode _GameMode;
	
	public bool _isPausetime = true;

	//background sounds
	public GameObject _BgSoundObjectGUIMode;
	public GameObject _BgSoundObjectGamemode;
	
	public int _HomeRunContinueValue;
	public int _HomeRunMaximumContinueValue = 3;
	
	public int _MissHomeRunContinueValue;
	public int _MissHomeRunMaximumContinueValue = 3;
	
	public int _MulValue = 1;
	public int _TemporaryMul = 1;
	
	public ExtraPitcherGoodSadFeel _ExtraPitcherGoodSadFeel;
	
	SmoothLookAtHomeRunDerby m_SmoothLookAtHomeRunDerby;
	
	/// <summary>
	/// Backed directly by the "GooglePlay" PlayerPrefs key, so the value persists between sessions
	/// and reads 0 when never set.
	/// </summary>
	public int _GoogleSign
	{
		get
		{
			return PlayerPrefs.GetInt("GooglePlay");
		}
		set
		{
			PlayerPrefs.SetInt("GooglePlay",value);
		}
	}
	
	
	void Awake() 
	{
		// Switches the menu music object in Awake, before any Start in the scene runs.
		GameSoundOnOff();
		GameSFXOnOff();
	}
	
	void Start () 
	{
		
		instance = this;
		// Indexes 0 to 8 are read, so _Camera and all five parallel arrays need at least nine
		// entries.
		for(int mi = 0; mi < 9; mi++)
		{
			
			CameraPrePosition[mi] = _Camera[mi].transform.position;
			CameraPreRotation[mi] = _Camera[mi].transform.eulerAngles;
			
			m_SmoothLookAtHomeRunDerby = _Camera[mi].GetComponent<SmoothLookAtHomeRunDerby>();
			
			_Dampping[mi] = m_SmoothLookAtHomeRunDerby.damping;
			_IncreseDampping[mi] = m_SmoothLookAtHomeRunDerby._IncreseDamping;
			_CameraTimeIenterval[mi] = m_SmoothLookAtHomeRunDerby._TimeInterval;
		}
		
		// Only values 0 and 1 change the flag; any other value keeps the Inspector setting.
		switch(PlayerPrefs.GetInt("Tutorialset"))
		{
			case 0: GameManagerHomeRunDerby.instance.Tutorialpage = true;
			break;
			
			case 1: GameManagerHomeRunDerby.instance.Tutorialpage = false;
			break;
		}
	}
	
	public void SecondryCameraEnableDisable(GameCameraMovement _pGameCameraMovement, Transform _pPlayer)
	{
		
		instance._CameraFollow = true;
		
		switch(_pGameCameraMovement)
		{
			// Enable only sets _CameraFollow above; nothing else changes.
			case GameCameraMovement.ExtraCameraEnable: break;
			case GameCameraMovement.ExtraCameraDisable: 
				// Parks the in-game secondary camera at the main camera's pose; then each follow
				// camera is reset to its Start snapshot, deactivated and cleared of its target.
				_SecondryCameraInGame.position = _MainCamera.position;
				_SecondryCameraInGame.eulerAngles = _MainCamera.eulerAngles;
				
				_MainCamera.gameObject.SetActive(true);
				
				for(int mi = 0; mi < 9; mi++)
				{
					_Camera[mi].transform.position = CameraPrePosition[mi];
					_Camera[mi].transform.eulerAngles = CameraPreRotation[mi];
					
					m_SmoothLookAtHomeRunDerby = _Camera[mi].GetComponent<SmoothLookAtHomeRunDerby>();
					m_SmoothLookAtHomeRunDerby.damping = _Dampping[mi];
					m_SmoothLookAtHomeRunDerby._IncreseDamping = _IncreseDampping[mi];
					m_SmoothLookAtHomeRunDerby._TimeInterval = _CameraTimeIenterval[mi];
					
					_Camera[mi].SetActive(false);
					m_SmoothLookAtHomeRunDerby.target = null;
				}
				
				break;
		}
	}
	
	public void TextAfterBallThrow(string pScoreText)
	{
	}
	
	/// <summary>
	/// Shows follow camera pCameraCount aimed at the ball and lets the ball react to that camera.
	/// It stores the index for BonusParticles and turns off the main, slow-effect and particle
	/// cameras.
	/// </summary>
	public void CameraEnableDisableAccordingToAngle(int pCameraCount, Transform _pPlayer)
	{
		instance._CameraFollow = true;
		
		_MainCamera.gameObject.SetActive(false);
		
		m_SmoothLookAtHomeRunDerby = _Camera[pCameraCount].GetComponent<SmoothLookAtHomeRunDerby>();
		_Camera[pCameraCount].SetActive(true);
		m_SmoothLookAtHomeRunDerby.target = _pPlayer;
		m_SmoothLookAtHomeRunDerby.Init();
		
		
		_pPlayer.GetComponent<BallControlsHomeRunDerby>().ComeScoreInCameraView(_Camera[pCameraCount].transform);
		
		
		_CameraActiveValue = pCameraCount;
		
		_SlowEffectCamera.SetActive(false);
		_CameraParticleEffect.SetActive(false);
	}
	
	/// <summary>
	/// Moves the given object onto the slow-effect camera's position and shows that camera in place
	/// of the main one.
	/// </summary>
	public void EnableSlowEffectCamera(GameObject pCameraObject)
	{
		pCameraObject.transform.position = _SlowEffectCamera.transform.position;
		_SlowEffectCamera.SetActive(true);
		_MainCamera.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Does the same switch for the particle-effect camera.
	/// </summary>
	public void EnableParticleCameraEffect(GameObject pCameraObject)
	{
		pCameraObject.transform.position = _CameraParticleEffect.transform.position;
		_CameraParticleEffect.SetActive(true);
		_MainCamera.gameObject.SetActive(false);
	}
	
	public void SlowEffectWithTime(GameObject pCameraObject)
	{
		pCameraObject.transform.position = _SlowEffectCamera.transform.position;
		_SlowEffectCamera.SetActive(true);
		_MainCamera.gameObject.SetActive(false);
	}
	
	public void GameOver()
	{
		_gameState = GameState.GameOver;
	}
	
	void GamePause()
	{
		
	}
	/// <summary>
	/// GameLevelManagerHomeRunDerby's Start calls this with its own object name, so that name must
	/// be unique for Find to pick the right object.
	/// </summary>
	public void Init(string pGameobject)
	{
		_GameLevelManager = GameObject.Find(pGameobject).GetComponent<GameLevelManagerHomeRunDerby>();
		
	}
	
	public void CheckGameOnPauseOrResume(bool Checkbool)
	{
	}
	
	/// <summary>
	/// A miss resets the multiplier to 1; a hit takes pValue as given.
	/// </summary>
	public void Multiplyer(int pValue, bool pHit)
	{
		switch(pHit)
		{
		case false: _MulValue = 1;
		break;
		
		case true: _MulValue = pValue;
		break;
		}
	}
	
	void BonusParticles()
	{
		// Puts the bonus particles 5 units ahead of and 2 units above the active follow camera.
		// ParticlesGenarate spawns at this stored point, so this must run first.
		_ParticlesPosition = _Camera[_CameraActiveValue].transform.position + 5.0f*_Camera[_CameraActiveValue].transform.forward + 2.0f*_Camera[_CameraActiveValue].transform.up ;
	}
	
	IEnumerator ParticlesGenarate(float pWaitForAnimation)
	{
		yield return new WaitForSeconds(pWaitForAnimation);
		Instantiate(_BonusParticles, _ParticlesPosition, Quaternion.identity);
	}
	
	public void DisableSound()
	{
		_BgSound.SetActive(false);
	}
	
	void GameSFXOnOff()
	{
		switch(PlayerPrefs.GetInt("SFX"))
		{
			case 0:
			break;
			
			case 1:
			break;
		}
	}
	
	/// <summary>
	/// pGameView chooses the gameplay music object over the menu one. The gameplay object only
	/// turns on when "SFX" is 0, and null objects are skipped.
	/// </summary>
	public void BgMusicOnOff(bool pGameView, bool pActive)
	{
		switch(pActive)
		{
		case false: 
			switch(pGameView)
			{
			case false: if(_BgSoundObjectGUIMode != null)
						{
							_BgSoundObjectGUIMode.SetActive(false);
						}
						
			break;
			case true: if(_BgSoundObjectGamemode != null)
					   {
						_BgSoundObjectGamemode.SetActive(false);
					   } 
			break;
			}
			break;
			
		case true: 
			switch(pGameView)
			{
			case false: if(_BgSoundObjectGUIMode != null)
						{
							_BgSoundObjectGUIMode.SetActive(true);
						}
			break;
			case true: if(_BgSoundObjectGamemode != null && PlayerPrefs.GetInt("SFX") == 0)
					   {
						_BgSoundObjectGamemode.SetActive(true);
					   }
			break;
			}
			break;
		}
	}
	
	void GameSoundOnOff()
	{
		switch(PlayerPrefs.GetInt("Sound"))
		{
			// A "Sound" value of 0 turns menu music on and 1 turns it off; other values change
			// nothing.
			case 0: BgMusicOnOff(false, true);
				
			break;
			
			case 1: BgMusicOnOff(false, false);
				
			break;
		}
	}
	/// <summary>
	/// Counts consecutive home runs and misses, and each result resets the other count. With both
	/// maxima at 3, the third home run in a row sets GoodFeelling, a 1.75 second throw delay and a
	/// restarted count. Any result short of a streak sets None and 0.25.
	/// </summary>
	public void BatterCelebrationAndEmotion(bool pHomerun)
	{
		switch(pHomerun)
		{
		case false: _MissHomeRunContinueValue += 1;
					_HomeRunContinueValue = 0;
		break;
		
		case true: _HomeRunContinueValue += 1;
					_MissHomeRunContinueValue = 0;
		break;
		}
		
		if(_HomeRunContinueValue == _HomeRunMaximumContinueValue)
		{
			_ExtraPitcherGoodSadFeel = ExtraPitcherGoodSadFeel.GoodFeelling;
			_BallThrowTime = 1.75f;
			_HomeRunContinueValue = 0;
		}
		else if(_MissHomeRunContinueValue == _MissHomeRunMaximumContinueValue)
		{
			_ExtraPitcherGoodSadFeel = ExtraPitcherGoodSadFeel.SadFeelling;
			_BallThrowTime = 1.75f;
			_MissHomeRunContinueValue = 0;
		}
		else
		{
			_ExtraPitcherGoodSadFeel = ExtraPitcherGoodSadFeel.None;
			_BallThrowTime = 0.25f;
		}
	}
}
