using UnityEngine;

/// <summary>
/// Represents the requests the scripts send to the phone's services.
/// </summary>
public enum eEXTERNAL_REQ_TYPE
{
	/// <summary>
	/// Starts the services' SDK.
	/// </summary>
	InitExternalSDK,

	/// <summary>
	/// Initialises the services once the game has loaded.
	/// </summary>
	Initialize,

	/// <summary>
	/// Signs the user in to the leaderboard and achievement service.
	/// </summary>
	SignIn,

	/// <summary>
	/// Signs the user out of the leaderboard and achievement service.
	/// </summary>
	SignOut,

	/// <summary>
	/// Hides the banner ad.
	/// </summary>
	Hide_Banner_Ads,

	/// <summary>
	/// Shows a full screen ad.
	/// </summary>
	Show_FullScreen_Ads,

	/// <summary>
	/// Shows a rewarded video; "true" means it was watched.
	/// </summary>
	Show_Video_Ads,

	/// <summary>
	/// Buys a consumable product (coins or tickets); "true" means paid.
	/// </summary>
	InAppConsumable,

	/// <summary>
	/// Buys a non-consumable product (remove ads); "true" means paid.
	/// </summary>
	InAppNonConsumable,

	/// <summary>
	/// Asks for the in-app products' data.
	/// </summary>
	GetInAppData,

	/// <summary>
	/// Stops the platform's loading screen.
	/// </summary>
	StopLoadingScreen,

	/// <summary>
	/// Sends a score to the leaderboard.
	/// </summary>
	Send_Score,

	/// <summary>
	/// Shows the leaderboard.
	/// </summary>
	Show_Score,

	/// <summary>
	/// Sends an unlocked achievement id.
	/// </summary>
	Send_Achievement,

	/// <summary>
	/// Shows the achievements.
	/// </summary>
	Show_Achievement,

	/// <summary>
	/// Asks the user to rate the application.
	/// </summary>
	RateApplication,

	/// <summary>
	/// Turns the microphone on ("1") or off ("0").
	/// </summary>
	MicStatus,

	/// <summary>
	/// Quits the application.
	/// </summary>
	ApplicationQuit
}

/// <summary>
/// Represents the kind of build, which decides the menu buttons shown.
/// </summary>
public enum eEXTERNAL_Build_Type
{
	/// <summary>
	/// Free build with ads.
	/// </summary>
	Free,

	/// <summary>
	/// Paid build.
	/// </summary>
	Premium,

	/// <summary>
	/// Custom build.
	/// </summary>
	Custom,

	/// <summary>
	/// Custom build with a quit button.
	/// </summary>
	CustomWithQuit,

	/// <summary>
	/// Free build with the Alphonso microphone service.
	/// </summary>
	FreeWithAlphonso
}

/// <summary>
/// Represents whether full screen ads may be shown when the game comes back from the background.
/// </summary>
public enum eEXTERNAL_BackGround_FullAds
{
	/// <summary>
	/// Full screen ads may be shown.
	/// </summary>
	Activate,

	/// <summary>
	/// Full screen ads are not shown.
	/// </summary>
	Deactivate
}

/// <summary>
/// Hands the scripts' requests to the phone's services and calls back with their answers.
/// </summary>
public class ExternalInterfaceHandler : MonoBehaviour
{
	#region Delegates

	/// <summary>
	/// Receives the answer to a request: its type and data, and the status ("true" for success).
	/// </summary>
	public delegate void ReceivedCallBack(eEXTERNAL_REQ_TYPE reqType, string data, string status);

	#endregion

	#region NonPublic Data

	/// <summary>
	/// Represents the singleton instance
	/// </summary>
	private static ExternalInterfaceHandler mInstance;

	/// <summary>
	/// Represents whether full screen ads may be shown on coming back from the background.
	/// </summary>
	private eEXTERNAL_BackGround_FullAds mExternalBackGroundAds;

	/// <summary>
	/// Represents whether the user is signed in, from the last SignIn or SignOut answer.
	/// </summary>
	private bool mIsUserSignedIn;

	/// <summary>
	/// Represents whether the microphone is on, from the last MicStatus answer.
	/// </summary>
	private bool mIsMicOn;

	#endregion

	#region Members

	/// <summary>
	/// Represents the kind of build, set in the inspector.
	/// </summary>
	public eEXTERNAL_Build_Type _BuildType;

	#endregion

	#region Properites

	/// <summary>
	/// Gets the singleton instance
	/// </summary>
	public static ExternalInterfaceHandler Instance
	{
		get
		{
			return mInstance;
		}
	}

	/// <summary>
	/// Gets the kind of build.
	/// </summary>
	public eEXTERNAL_Build_Type BuildType
	{
		get
		{
			return _BuildType;
		}
	}

	/// <summary>
	/// Gets or sets whether full screen ads may be shown on coming back from the background.
	/// </summary>
	public eEXTERNAL_BackGround_FullAds ExternalBackGroundAds
	{
		get
		{
			return mExternalBackGroundAds;
		}
		set
		{
			mExternalBackGroundAds = value;
		}
	}

	/// <summary>
	/// Gets whether the user is signed in.
	/// </summary>
	public bool IsUserSignedIn
	{
		get
		{
			return mIsUserSignedIn;
		}
	}

	/// <summary>
	/// Gets whether the microphone is on.
	/// </summary>
	public bool IsMicOn
	{
		get
		{
			return mIsMicOn;
		}
	}

	#endregion

	#region Methods

	/// <summary>
	/// Sets the static instance when Unity constructs the component, which happens before Awake and
	/// Start, so other scripts can reach it in their Awake.
	/// </summary>
	private ExternalInterfaceHandler()
	{
		mInstance = this;
	}

	/// <summary>
	/// Hands the request to the platform and calls the callback, if any, with the same type and data
	/// and the platform's status.
	/// </summary>
	public void SendRequest(eEXTERNAL_REQ_TYPE reqType, string data, ReceivedCallBack callBack)
	{
		string lStatus = PlatformServices.Platform.Request(reqType.ToString(), data);

		switch (reqType)
		{
			case eEXTERNAL_REQ_TYPE.SignIn:
				if (lStatus == "true")
				{
					mIsUserSignedIn = true;
				}
				break;

			case eEXTERNAL_REQ_TYPE.SignOut:
				if (lStatus == "true")
				{
					mIsUserSignedIn = false;
				}
				break;

			case eEXTERNAL_REQ_TYPE.MicStatus:
				if (lStatus == "true")
				{
					mIsMicOn = data == "1";
				}
				break;

			case eEXTERNAL_REQ_TYPE.ApplicationQuit:
				Application.Quit();
				break;
		}

		if (callBack != null)
		{
			callBack(reqType, data, lStatus);
		}
	}

	#endregion
}
