using UnityEngine;

/// <summary>
/// Represents the class controlling the game intro, sound, resources initialisation
/// </summary>
public class LoadingScene : MonoBehaviour
{
	#region Methods

	/// <summary>
	/// Start is called on the frame when a script is enabled just before
	/// any of the Update methods is called the first time.
	/// </summary>
	void Start()
	{
		// Logs the screen size to help tune layout on different devices.
		Debug.Log("ScreenWidth--" + Screen.width + " ||  ScreenHeight--" + Screen.height);

		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InitExternalSDK, string.Empty, null);
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads, string.Empty, null);
		// Waits three seconds for the SDK to initialise before the next requests are sent.
		Invoke("LoadGamePlay", 3f);

	}

	/// <summary>
	/// Represents the data to schedule the gameplay
	/// </summary>
	private void LoadGamePlay()
	{
		// Cancels any repeated call so the sign-in request is sent only once.
		CancelInvoke("LoadGamePlay");

		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Initialize, string.Empty, null);

		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.SignIn, string.Empty, new ExternalInterfaceHandler.ReceivedCallBack(SignInCallBack));
	}

	private void SignInCallBack(eEXTERNAL_REQ_TYPE pReqType, string pData, string pStatus)
	{
		// Scene 1 loads whether sign-in succeeds or fails, because the status is not checked.
		Invoke("Delay", 0.2f);
	}

	private void Delay()
	{
		// Loads by build index, so the order of scenes in the build settings matters.
		Application.LoadLevel(1);
	}

	#endregion
}
