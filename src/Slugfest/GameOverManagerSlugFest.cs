/*
 * After its entry animation ends it loads DummyScreenSlugFest; while the manager is Settled, each
 * selected item plays the button click at the world origin.
 */
using UnityEngine;
namespace Slugfest
{
	public class GameOverManagerSlugFest : GUIItemsManager 
	{	public AudioClip _ButtonClick;
		private float startTime;
		private bool isTimerRunning;
		void Start ()
		{
			Init();
			startTime = Time.time;
		}
		
		public override void OnEntryAnimationCompleted()
		{
			_screenManager.LoadScreen ("DummyScreenSlugFest");
		}
		
		public override void OnSelectedEvent( GUIItem item)
		{		
			if (meState == eGUI_ITEMS_MANAGER_STATE.Settled)
			{
				AudioSource.PlayClipAtPoint(_ButtonClick,Vector3.zero);
			}
		}
		void Update()
		{
			if(isTimerRunning && Time.time - startTime > 1f)
			{
				isTimerRunning = false;
			}
		}
	}
}
