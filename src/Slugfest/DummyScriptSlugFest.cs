/*
 * Spawns the second prefab at Start, then each time _Timeinterval seconds pass alternates between
 * spawning the first and the second.
 */
using UnityEngine;
#pragma warning disable 168 // variable declared but not used.
#pragma warning disable 219 // variable assigned but not used.
#pragma warning disable 414 // private field assigned but not used.

namespace Slugfest
{
		public class DummyScriptSlugFest : MonoBehaviour
		{
				public float _Timeinterval = 10f;
				private float mfTime;
				public Transform[] _ObjectCreated;
				private bool mbSpawnSecondNext;

				void Start ()
				{
						Instantiate (_ObjectCreated [1]);
				}

				void Update ()
				{
						// mfTime starts at zero, so the first check measures from game start; with
						// 10, the first timed spawn comes just after ten seconds.
						if (Time.time - mfTime > _Timeinterval) {
								mfTime = Time.time;
								if (!mbSpawnSecondNext) {
										mbSpawnSecondNext = true;
										Instantiate (_ObjectCreated [0]);
								} else {
										Instantiate (_ObjectCreated [1]);
										mbSpawnSecondNext = false;
								}
						}
				}
		}
}
