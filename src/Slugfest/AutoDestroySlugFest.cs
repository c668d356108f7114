using UnityEngine;

namespace Slugfest
{
	/// <summary>
	/// Represents the class for self destructing a gameobject in the specified time interval
	/// </summary>
	public class AutoDestroySlugFest : MonoBehaviour
	{
		#region NonPublic Data

		/// <summary>
		/// Refers to the initial timing 
		/// </summary>
		private float mfTime;

		#endregion

		#region Members
		public float _TimeInterval = 2;
		#endregion

		#region Methods

		/// <summary>
		/// Start is called on the frame when a script is enabled just before
		/// any of the Update methods is called the first time.
		/// </summary>
		void Start()
		{
			mfTime = Time.time;
		}

		/// <summary>
		/// Update is called every frame, if the MonoBehaviour is enabled.
		/// </summary>
		void Update()
		{
			// Measured from Start, so the countdown begins when the object first becomes active,
			// not when it is created.
			if (Time.time - mfTime > _TimeInterval)
			{
				Destroy(gameObject);
			}
		}

		#endregion
	}

}
