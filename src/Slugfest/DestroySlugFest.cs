/*
 * Schedules its object's destruction _fDelay seconds after Start and, when an effect prefab is
 * set, spawns that prefab after _fObjectInstantiateDelay.
 */
using UnityEngine;
#pragma warning disable 168 // variable declared but not used.
#pragma warning disable 219 // variable assigned but not used.
#pragma warning disable 414 // private field assigned but not used.

namespace Slugfest
{
		public class DestroySlugFest : MonoBehaviour
		{
				public float _fDelay;
				public GameObject mEffect;
				public float _fObjectInstantiateDelay;
				// Use this for initialization
				void Start ()
				{
						Destroy (gameObject, _fDelay);
						if (mEffect) {
								// Invoke finds the method by its name string, so renaming
								// InstantiateEffect silently stops the effect.
								Invoke ("InstantiateEffect", _fObjectInstantiateDelay);
						}
				}
		
				private void InstantiateEffect ()
				{
						// Uses the object's position at the moment the delay ends, with no
						// rotation.
						Instantiate (mEffect, transform.position, Quaternion.identity);
				}
		}
}
