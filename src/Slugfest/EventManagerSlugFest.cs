/*
 * Central hub for six game events: listeners subscribe through the static instance, and each
 * Trigger method raises its matching event only when it has subscribers.
 */
using UnityEngine;
#pragma warning disable 168 // variable declared but not used.
#pragma warning disable 219 // variable assigned but not used.
#pragma warning disable 414 // private field assigned but not used.

namespace Slugfest
{
		
		public class EventManagerSlugFest : MonoBehaviour
		{
				public static EventManagerSlugFest instance;

				void Start ()
				{
						// instance is assigned in Start, so code that reaches it during any Awake,
						// or a Start that runs first, finds it null.
						instance = this;
				}

				public delegate void GameEvent ();

			public event GameEvent GameStart;
			public event GameEvent GamePause;
			public event GameEvent GameResume;
			public event GameEvent GameRestart;
			public event GameEvent GameOver;
			public event GameEvent GameLevelComplited;
			
			public void GameStartTrigger ()
			{			
				// The null check covers the case of no subscribers; invoking a null event would
				// throw.
				if (GameStart != null) {
						GameStart ();
				}
			}

			public void GamePauseTrigger ()
			{
				if (GamePause != null) {
						GamePause ();
				}
			}

			public void GameResumeTrigger ()
			{			
				if (GameResume != null) {
						GameResume ();
				}
			}

			public void GameRestartTrigger ()
			{			
				if (GameRestart != null) {
						GameRestart ();
				}
			}

			public void GameOverTrigger ()
			{
				if (GameOver != null) {
						GameOver ();
				}
			}
			
			public void GameLevelComplitedTrigger ()
			{
				if (GameLevelComplited != null) {
						GameLevelComplited ();
				}
			}
		
				
		}
		
}
