using System;
using UnityEngine;

namespace Slugfest
{
	/// <summary>
	/// Represents where in timebar the respective time slot has to kept
	/// </summary>
	public class AccordingToDevicePositionSlugFest : MonoBehaviour
	{
		#region Enum

		/// <summary>
		/// Refers to the time bar slot
		/// </summary>
		public enum TimeBar
		{
			/// <summary>
			/// Names the three slots on the time bar; this script does not read the value yet.
			/// </summary>
			First,
			Second,
			Third
		}

		#endregion

		#region Members

		/// <summary>
		/// Refers to the TimeBar enum value
		/// </summary>
		public TimeBar _TimeBar;

		/// <summary>
		/// Refers to the timebar gameobject
		/// </summary>
		public Transform _TimeBarObject;

		/// <summary>
		/// Refers to the value to turn on or off the controls
		/// </summary>
		private bool mb_Enable;

		#endregion

		#region Methods

		void Start()
		{
		}

		#endregion
	}

}
