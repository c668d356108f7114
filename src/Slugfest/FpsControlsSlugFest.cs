/*
 * Switches on the background sound object in Awake, when one is assigned, so it is active before
 * any Start runs.
 */
using UnityEngine;
#pragma warning disable 168 // variable declared but not used.
#pragma warning disable 219 // variable assigned but not used.
#pragma warning disable 414 // private field assigned but not used.

namespace Slugfest
{
		public class FpsControlsSlugFest : MonoBehaviour
		{
				private bool Testig;
				public GameObject _BgSoundObject;

				void Awake ()
				{
						if (_BgSoundObject != null) {
								_BgSoundObject.SetActive (true);
						}
				}

		}
}
