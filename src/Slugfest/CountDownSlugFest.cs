/*
 * Runs a countdown screen. Start calls the inherited Init, records the start time and fetches the
 * ball generator from the TabControls object, which must exist by then. When the entry animation
 * ends, it plays the optional countdown sound and loads the next screen.
 */
using UnityEngine;

namespace Slugfest
{
	public class CountDownSlugFest : GUIItemsManager
	{
		public string _CountDownName;
		
		private float mfStartTime;
		
		public BallGenerationSlugFest _BallGeneration;
		public AudioClip _CountDownSound;
		void Start()
		{
			Init();
			mfStartTime = Time.time;
			_BallGeneration =  GameObject.Find ("TabControls").GetComponent <BallGenerationSlugFest> ();
			
		}
		
		
		void Update ()
		{
			if (Time.time - mfStartTime > 1.2f)
			{
			}
		}
		
		public override void OnSelectedEvent(GUIItem item)
		{
			if (meState == eGUI_ITEMS_MANAGER_STATE.Settled)
			{
				if (item.name == "TabToStartGame")
				{
				}
			}
		}
		
		public override void OnEntryAnimationCompleted()
		{
			if(_CountDownSound!=null)
			{
				AudioSource.PlayClipAtPoint(_CountDownSound,Vector3.zero);
			}
			// Any name other than CountDown loads that screen directly; only CountDown loads
			// GameLevelManager and sets the pitch to ReadyForPitch.
			if(_CountDownName!="CountDown")
			{
				_screenManager.LoadScreen(_CountDownName);
			}
			else
			{
				_screenManager.LoadScreen("GameLevelManager");
				_BallGeneration._Pitch =BallGenerationSlugFest.Pitch.ReadyForPitch;
			}
		}
	}
}
