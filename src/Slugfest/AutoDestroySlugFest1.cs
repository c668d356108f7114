/*
 * Destroys its own game object duration seconds after Start runs.
 */
using UnityEngine;

namespace Slugfest
{
	public class AutoDestroySlugFest1 : MonoBehaviour
	{
		public float duration;
		void Start()
		{
			DestructObject(duration);
		}
		void DestructObject(float time)
		{
			Destroy(gameObject, time);
		}
	}
}
