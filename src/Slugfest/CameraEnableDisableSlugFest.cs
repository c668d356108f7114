/*
 * Switches between two camera setups through a static instance set in Start: true activates
 * _RotateCamera and deactivates _AllCameraParent, and false does the reverse.
 */
namespace Slugfest
{
	using UnityEngine;
	
	public class CameraEnableDisableSlugFest : MonoBehaviour {
		
		#region Object and Variables
		public enum RotateCameraPosition
		{
			None,
		}
		public GameObject _RotateCamera;
		
		
		public static CameraEnableDisableSlugFest instance;
		public GameObject _AllCameraParent;
		#endregion
		
		/// <summary>
		/// Start
		/// </summary>
		void Start() 
		{
			instance = this;
		}

		public void CameraEnableDisableGamePlay(bool pCamera)
		{
			if(!pCamera)
			{
				_RotateCamera.SetActive(false);
				_AllCameraParent.SetActive(true);
			}
			
			else if(pCamera)
			{
				_RotateCamera.SetActive(true);
				_AllCameraParent.SetActive(false);
			}
		}
		
	}
}
