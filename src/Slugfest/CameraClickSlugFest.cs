/*
 * Pulses this object's scale. After _TimeForActive seconds it grows by _speed on every axis each
 * frame, and _TimeForDeactive seconds later it snaps to zero and restarts the timer; with the
 * defaults it stays still 10 s, grows for 2 s, then vanishes.
 */
namespace Slugfest
{
	using UnityEngine;
	
	public class CameraClickSlugFest : MonoBehaviour {
		
		#region Object and Variables
		private float mf_Time;
		public float _speed = 1f;
		public float _TimeForActive = 10f;
		public float _TimeForDeactive = 2f;
		private Transform _transform;
		#endregion
		
		/// <summary>
		/// Start this instance.
		/// </summary>
		void Start ()
		{
			_transform = transform;
			mf_Time = Time.time;
		}
		 
		/// <summary>
		/// Update this instance.
		/// </summary>
		void Update ()
		{
			if(Time.time - mf_Time > _TimeForActive)
			{
				_transform.localScale = new Vector3(_transform.localScale.x + _speed, _transform.localScale.y + _speed, _transform.localScale.z + _speed);
				
				if(Time.time - mf_Time > _TimeForActive + _TimeForDeactive)
				{
					_transform.localScale = Vector3.zero;
					mf_Time = Time.time;
				}
			}
		}
	}
}
