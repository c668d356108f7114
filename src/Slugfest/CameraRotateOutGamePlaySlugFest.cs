/*
 * Turns its object about its own Y axis at _Speed degrees per second, in the negative direction.
 */
using UnityEngine;
#pragma warning disable 168 // variable declared but not used.
#pragma warning disable 219 // variable assigned but not used.
#pragma warning disable 414 // private field assigned but not used.

namespace Slugfest
{
		public class CameraRotateOutGamePlaySlugFest : MonoBehaviour
		{
				private Transform _transform;
				public float _Speed = 10f;

				void Start ()
				{
						_transform = transform;
				}
				
				void Update ()
				{	
						// Scaled by frame time, so the rate is per second: the default 10 gives 10
						// degrees each second, whatever the frame rate.
						_transform.Rotate (0f, -_Speed * Time.deltaTime, 0f);	
				}
		}
}
