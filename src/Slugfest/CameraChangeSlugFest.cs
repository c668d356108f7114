namespace Slugfest
{
	using UnityEngine;
	
	/// <summary>
	/// Trigger volume that switches play to the video follow camera when anything enters it.
	/// </summary>
	public class CameraChangeSlugFest : MonoBehaviour {

		#region Object and Variables
		public GameObject _MainCamera;
		
		public GameObject _SecondryCameraFollow;
		public GameObject _VideoCameraFallow;
		
		/// <summary>
		/// The ball camera.
		/// </summary>
		public GameObject _BallCamera;
		
		/// <summary>
		/// The video camera background.
		/// </summary>
		public GameObject _videoCameraBg;
		#endregion
		
		/// <summary>
		/// OnTriggerEnter
		/// </summary>
		/// <param name="other">Other.</param>
		private void OnTriggerEnter(Collider other)
		{
			// Any collider entering fires the switch; nothing is filtered by tag.
			ChangeCamera();
		}

		/// <summary>
		/// ChangeCamera
		/// </summary>
		private void ChangeCamera()
		{
			_MainCamera.SetActive(false);

			_SecondryCameraFollow.SetActive(false);

			_VideoCameraFallow.SetActive(true);
		_videoCameraBg.SetActive(true);
		}
	}
}
