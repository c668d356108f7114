/*
 * Destroys its own game object once more than _TimeInterval seconds have passed since Start.
 */
using UnityEngine;
#pragma warning disable 168 // variable declared but not used.
#pragma warning disable 219 // variable assigned but not used.
#pragma warning disable 414 // private field assigned but not used.

namespace Slugfest
{
		public class DestroyOutSlugFest : MonoBehaviour
		{
				private float mfTime;
				public float _TimeInterval = 1f;
				private float mX_Scale;
				private float mY_Scale;
				private Transform _transform;

				void Start ()
				{
						_transform = transform;
						mfTime = Time.time;
						mX_Scale = _transform.localScale.x;
						mY_Scale = _transform.localScale.y;
				}

				void Update ()
				{
						// Checked every frame, so with the default of 1 the object goes on the
						// first frame after one second has passed.
						if (Time.time - mfTime > _TimeInterval) {
								Destroy (gameObject);
						}
				}
		}
}
