/*
 * Shared game state reached through the static instance: game state, timing and camera flags that
 * other scripts read and write. At Start it snapshots the pose and SmoothLookAtSlugFest settings
 * of the first 18 cameras in _Camera, so ExtraCameraDisable can restore them, switch them off and
 * return to the main camera. CameraEnableDisableAccordingToAngle turns on one of two cameras for a
 * slot and aims it at the ball; the slow and particle effect methods swap to their own cameras. It
 * also totals score and extra time.
 */
using UnityEngine;

#pragma warning disable 168 // variable declared but not used.
#pragma warning disable 219 // variable assigned but not used.
#pragma warning disable 414 // private field assigned but not used.

namespace Slugfest
{
		public class GameManagerSlugFest : MonoBehaviour
		{
				public enum GameState
				{
					None,
					Play,
					Pause,
					Resume,
					Retry,
					GameOver
				}
				public enum GameCameraMovement
				{
					None,
					ExtraCameraEnable,
					ExtraCameraDisable
				}
				public enum ShotHit
				{
					None,
					Coming,
					Hit,
					fall,
					Miss
				}
				public enum HitBall
				{
					None,
					CanHit,					
					NotHit,
					Hit
				}
				public enum GameOverTime
				{
					NoneState,
					ReadyForGameOverState,
					GameOverState
				}
				public enum TimeRunning
				{
					None,
					Running
				}
				public enum CameraLookAt
				{
					LookAt,
					NotLookAt,
					Pause
				}
				public GameState _gameState;
				/// <summary>
				/// Set in Start, not Awake, so any other Start that reads it depends on script run
				/// order.
				/// </summary>
				public static GameManagerSlugFest instance;
				public float _TotalGameTime;
				public GameCameraMovement _GameCameraMovement;
				public Transform _MainCamera;		
				public Transform _SecondryCameraOutGame;
				public Transform _SecondryCameraInGame;
				public Transform _BallCamera;		
				public TextMesh _ScoreText;
				private string msScreenText;
				public bool _CameraFollow;
				public Transform _SecondryCameraOutBg;
		
				public bool _scorePopUp  = true;
		
				public GameObject[] _Camera;
				public Vector3[] CameraPrePosition;
				public Vector3[] CameraPreRotation;
				public float[] _Dampping;
				public float[] _IncreseDampping;
				public float[] _CameraTimeIenterval;		

				public GameObject _SlowEffectCamera;
				public GameObject _CameraParticleEffect;		
				public GameObject _BgSound;
				public GameOverTime _GameOverTime;
				public TimeRunning _TimeRunning;
				public HitBall _HitBall;
				public int _TextureValue;
				public int _ExtraHomeRunTime;
				public GameObject _ExtraTime;
				public GameLevelManagerSlugFest _GameLevelManager;
				public int _TotalScore;
				public AudioSource _BGMusicSound;
				public CameraLookAt _CameraLookAt;
				public ShotHit _ShotHit;

				void Awake ()
				{						
						_BGMusicSound.Stop ();
				}

				void Start ()
				{
						instance = this;		
						// _Camera and the five snapshot arrays must each hold at least 18
						// elements, and every one of those cameras needs a SmoothLookAtSlugFest.
						for (int i = 0; i < 18; i++) {
								CameraPrePosition [i] = _Camera [i].transform.position;
								CameraPreRotation [i] = _Camera [i].transform.eulerAngles;
								_Dampping [i] = _Camera [i].GetComponent<SmoothLookAtSlugFest> ().damping;
								_IncreseDampping [i] = _Camera [i].GetComponent<SmoothLookAtSlugFest> ()._IncreseDamping;
								_CameraTimeIenterval [i] = _Camera [i].GetComponent<SmoothLookAtSlugFest> ()._TimeInterval;
						}
				}
		
				void Update ()
				{
				}
		
				public void SecondryCameraEnableDisable (GameCameraMovement _pGameCameraMovement, Transform _pPlayer)
				{
						// Set whatever the movement value, before the switch runs.
						instance._CameraFollow = true;			
						switch (_pGameCameraMovement) {
						
						case GameCameraMovement.ExtraCameraEnable:
								break;
						case GameCameraMovement.ExtraCameraDisable:
								// The in-game secondary camera takes the main camera's pose; then
								// all 18 cameras get their saved pose and look settings back, are
								// switched off and lose their target.
								_SecondryCameraInGame.position = _MainCamera.position;
								_SecondryCameraInGame.eulerAngles = _MainCamera.eulerAngles;
								_MainCamera.gameObject.SetActive (true);
								for (int i = 0; i < 18; i++) {
										_Camera [i].transform.position = CameraPrePosition [i];
										_Camera [i].transform.eulerAngles = CameraPreRotation [i];
										_Camera [i].GetComponent<SmoothLookAtSlugFest> ().damping = _Dampping [i];
										_Camera [i].GetComponent<SmoothLookAtSlugFest> ()._IncreseDamping = _IncreseDampping [i];
										_Camera [i].GetComponent<SmoothLookAtSlugFest> ()._TimeInterval = _CameraTimeIenterval [i];
										_Camera [i].SetActive (false);			
										_Camera [i].GetComponent<SmoothLookAtSlugFest> ().target = null;}
										break;
						}						
				}
		
				public void TextAfterBallThrow (string pScoreText)
				{
				}
		
				public void CameraEnableDisableAccordingToAngle (int pCameraCount, Transform _pPlayer)
				{
						// Random.Range with ints excludes 4, so 0 to 3: three times in four
						// _Camera[pCameraCount] is used, once in four _Camera[pCameraCount + 9].
						// Slot 2 picks camera 2 or 11; slots above 8 go beyond the 18 snapshotted
						// cameras.
						int cameraChoice = Random.Range (0, 4);
						instance._CameraFollow = true;
						_MainCamera.gameObject.SetActive (false);
		
						if (cameraChoice == 0 || cameraChoice == 1 || cameraChoice == 2) {
								_Camera [pCameraCount].SetActive (true);
								_Camera [pCameraCount].GetComponent<SmoothLookAtSlugFest> ().target = _pPlayer;
								// The ball is told which camera now watches it.
								_pPlayer.GetComponent<BallControlsSlugFest> ().ComeScoreInCameraView (_Camera [pCameraCount].transform);
						} else {
								_Camera [pCameraCount + 9].SetActive (true);
								_Camera [pCameraCount + 9].GetComponent<SmoothLookAtSlugFest> ().target = _pPlayer;
								_pPlayer.GetComponent<BallControlsSlugFest> ().ComeScoreInCameraView (_Camera [pCameraCount + 9].transform);
						}
						_SlowEffectCamera.SetActive (false);
						_CameraParticleEffect.SetActive (false);			
				}

				public void EnableSlowEffectCamera (GameObject pCameraObject)
				{
						// The camera passed in is moved to the slow effect camera's spot before
						// that camera is switched on and the main camera off.
						pCameraObject.transform.position = _SlowEffectCamera.transform.position;
						_SlowEffectCamera.SetActive (true);
						_MainCamera.gameObject.SetActive (false);
				}

				public void EnableParticleCameraEffect (GameObject pCameraObject)
				{
						// Same swap as EnableSlowEffectCamera, using the particle effect camera.
						pCameraObject.transform.position = _CameraParticleEffect.transform.position;			
						_CameraParticleEffect.SetActive (true);
						_MainCamera.gameObject.SetActive (false);			
				}

				public void GameOver ()
				{
						_gameState = GameState.GameOver;
						print ("GameOver");
				}
		
				public void TimeIncreseAfterTime ()
				{
						// Each call adds 5 seconds to the time left that GameLevelManagerSlugFest
						// computes each frame.
						_ExtraHomeRunTime += 5;
				}
		
				public void Init (string pGameobject)
				{
						// Looked up by name, so the name must be unique in the scene;
						// GameLevelManagerSlugFest passes its own.
						_GameLevelManager = GameObject.Find (pGameobject).GetComponent<GameLevelManagerSlugFest> ();
				}
				
				public void CheckGameOnPauseOrResume(bool Checkbool)
				{
					if(Checkbool)
					{
				
					}
				}
				
				public void GameScoreUpdate(int pScore)
				{
						// Running total with no cap or reset here.
						_TotalScore += pScore;
				}
				
				public void DisableSound()
				{
					_BgSound.SetActive(false);
				}
		}
}
