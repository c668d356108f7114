/*
 * After _TimeInteraval seconds from Start, the object drifts along its local x and y at per-second
 * speeds; Destroy is requested each frame with a _DestroyTime delay.
 */
using UnityEngine;

namespace Slugfest
{
	public class UpwardDirectionSlugFest : MonoBehaviour
	{
		public float _Speed = 20f;
		
		public float _SpeedX = 0.4f;
		
		public float _TimeInteraval = 1f;
		
		public float _DestroyTime = 1.8f;
		
		private Transform _transform;
		
		private float mfTime;
		
		
		void Start ()
		{
			_transform = transform;
			mfTime = Time.time;
		}
		
		
		void Update ()
		{
			
			if (Time.time - mfTime > _TimeInteraval)
				_transform.Translate (_SpeedX*Time.deltaTime, _Speed * Time.deltaTime, 0f);
			Destroy (gameObject, _DestroyTime);
		}
	}
}
