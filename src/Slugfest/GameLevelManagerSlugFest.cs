/*
 * Runs the level clock. Each frame it adds frame time to _GamePlayTime while the game manager's
 * clock runs, derives seconds left including extra home-run time, shows them as minutes and
 * seconds, feeds the used fraction to a shader cutoff, plays low-time warnings, and triggers game
 * over once when time is out and the manager allows it.
 */
using UnityEngine;
#pragma warning disable 168 // variable declared but not used.
#pragma warning disable 219 // variable assigned but not used.
#pragma warning disable 414 // private field assigned but not used.

namespace Slugfest
{
		/// <summary>
		/// One warning stage: below _TimeToOverCondition seconds left, the clip repeats every
		/// _TimeInterval seconds, with _Time holding when it last played.
		/// </summary>
		[System.Serializable]
		public class TimeAboutToOverSound
		{
				public int _TimeToOverCondition;
				public float _Time;
				public float _TimeInterval;
		}
		public class GameLevelManagerSlugFest : MonoBehaviour
		{

				public Transform _TextureBg;
				public Transform _TextureTop;
				public Transform _TextureBlack;
				private float mfStartingScale;
				private float mfRatio;
				private float mfStartingPosition;
				public float _TotalFinalScore = 10000;
				public float _ScoreAtThatTime = 100;
				public float _GameTime = 90;
				public ScoringSlugFest _Scoring;
				public GameObject _PitchObject;
				public TextMesh _TotalTimeRest;
				private float mfStartGamePlayTime;
				private bool mbGameOver;
				public Transform _TimerTextureTop;
				public Transform _TimerTextureBlack;
				private float mfTimerStartingScale;
				private float mfTimerRatio;
				private float mfTimerStartingPosition;
				public GUIText _TotalScore;
				public float _GamePlayTime;
				public int mfRestrictedTime;
				public float _AlphaValue;
				public Renderer _FrontTexture;
				private float mfRemainingSeconds;

				private int miSecond;
				private string Minute;
				private string Second;

				public AudioClip _TimeToOverSound;
				public int[] _TimeToOverCondition;
				public TimeAboutToOverSound[] _TimeAboutToOverSound;
				private int miWarningStage;

				public Texture[] _Image;
				public GUITexture[] _StarImage;
				public int _ExtraTime;

				void Start ()
				{
						_Scoring = GameObject.Find ("Scoring").GetComponent<ScoringSlugFest> ();
						// mfStartGamePlayTime marks the play time at start; elapsed play is _GamePlayTime −
						// mfStartGamePlayTime.
						mfStartGamePlayTime = _GamePlayTime;
						// Relies on GameManagerSlugFest's Start having set instance first; the
						// manager then finds this object again by its name.
						GameManagerSlugFest.instance.Init (this.transform.name);
				}
		
				void Update ()
				{
						TimeOverSound ();
						if (GameManagerSlugFest.instance._TimeRunning == GameManagerSlugFest.TimeRunning.Running) {
								_GamePlayTime += Time.deltaTime;
						}
						mfRatio = _ScoreAtThatTime / _TotalFinalScore;
						mfTimerRatio = (_GamePlayTime - mfStartGamePlayTime) / _GameTime;
						// Worked example: _GameTime 90, 30 s elapsed and 5 extra seconds give 65
						// left, shown as 1 : 05.
						mfRemainingSeconds = _GameTime - (_GamePlayTime - mfStartGamePlayTime)+GameManagerSlugFest.instance._ExtraHomeRunTime;
						// Below zero the last non-negative whole value is kept, so the display
						// stops at 0 : 00 instead of going negative.
						if (mfRemainingSeconds >= 0)
								mfRestrictedTime = (int)mfRemainingSeconds;
						Minute = (mfRestrictedTime / 60).ToString ();
						miSecond = mfRestrictedTime % 60;
						if (miSecond > 9)
								Second = (miSecond % 60).ToString ();
						else
								Second = "0" + (miSecond % 60).ToString ();					
						_TotalTimeRest.text = Minute + " : " + Second;
						// 0 at the start and 1 when time runs out; extra time can push it below 0,
						// and overrun pushes it above 1.
						_AlphaValue = 1.0f - ((mfRemainingSeconds) / (_GameTime));
						_FrontTexture.material.SetFloat ("_Cutoff", _AlphaValue);
						// mbGameOver makes this run once. Reaching zero alone is not enough;
						// _GameOverTime must also be GameOverState.
						if (mfRemainingSeconds <= 0 && !mbGameOver && GameManagerSlugFest.instance._GameOverTime == GameManagerSlugFest.GameOverTime.GameOverState) {
								GameOver ();
						}
						if(mfRemainingSeconds <= 0)
						{
							GameManagerSlugFest.instance._scorePopUp=false;
						}
						
				}
		
				/// <summary>
				/// Runs the GUI's game over first, then sets the once-only flag, raises the
				/// GameOver event, sets the shared state and turns the sound off.
				/// </summary>
				private void GameOver ()
				{
						gameObject.GetComponent<GamePlayGUIItemsManagerSlugFest> ().GameOver ();
						mbGameOver = true;
						EventManagerSlugFest.instance.GameOverTrigger ();
						GameManagerSlugFest.instance._gameState = GameManagerSlugFest.GameState.GameOver;
						GameManagerSlugFest.instance.DisableSound ();
				}
		
				/// <summary>
				/// Needs at least four entries with thresholds falling from index 0 to 3. At or
				/// below entry 3's threshold nothing plays; otherwise the highest index whose
				/// threshold exceeds the time left is picked, else the previous stage stays. With
				/// thresholds 30, 20, 10, 0 and 15 s left, stage 1 is picked.
				/// </summary>
				private void TimeOverSound ()
				{
						if (mfRestrictedTime <= _TimeAboutToOverSound [3]._TimeToOverCondition)						
								return;						
						if (mfRestrictedTime < _TimeAboutToOverSound [2]._TimeToOverCondition)
								miWarningStage = 2;
						else if (mfRestrictedTime < _TimeAboutToOverSound [1]._TimeToOverCondition)						
								miWarningStage = 1;						
						else if (mfRestrictedTime < _TimeAboutToOverSound [0]._TimeToOverCondition)
								miWarningStage = 0;
						// Re-checked because the carried-over stage may not apply; at the start
						// miWarningStage is 0 while time left can still exceed its threshold.
						if (mfRestrictedTime < _TimeAboutToOverSound [miWarningStage]._TimeToOverCondition) {													
								if (Time.time - _TimeAboutToOverSound [miWarningStage]._Time > _TimeAboutToOverSound [miWarningStage]._TimeInterval) {
										AudioSource.PlayClipAtPoint (_TimeToOverSound, Vector3.zero);
										_TimeAboutToOverSound [miWarningStage]._Time = Time.time;
								}
						}
				}
				
				/// <summary>
				/// Shows exactly one of three star images, picked by the game manager's
				/// _TextureValue; a value outside 0 to 2 leaves them as they are.
				/// </summary>
				public void TextureChange ()
				{
						switch (GameManagerSlugFest.instance._TextureValue) {
						case 0:
								_StarImage [0].enabled = true;
								_StarImage [1].enabled = false;
								_StarImage [2].enabled = false;
								break;
						case 1:
								_StarImage [0].enabled = false;
								_StarImage [1].enabled = true;
								_StarImage [2].enabled = false;                            
								break;
						case 2:
								_StarImage [0].enabled = false;
								_StarImage [1].enabled = false; 
								_StarImage [2].enabled = true;
								break;          	
						}
				}
				
		}
}
