using UnityEngine;

/// <summary>
/// Holds the last started instance as a static singleton and fixes the frame rate for the whole
/// game.
/// </summary>
public class GameHandler : MonoBehaviour
{
	#region NonPublic Data

	/// <summary>
	/// Represents the singleton instance
	/// </summary>
	private static GameHandler mInstance;

	#endregion

	#region Members

	/// <summary>
	/// Represents the raycube gameobject
	/// </summary>
	public Transform mtrRaycube;

	/// <summary>
	/// Represents the tutorial stick image of the hand
	/// </summary>
	public GameObject _GoStickimage1;

	/// <summary>
	/// Represents the main screenmanager reference
	/// </summary>
	public ScreenManager _MainScreenManager;

	/// <summary>
	/// Represents the secondry screenmanager reference
	/// </summary>
	public ScreenManager _SecondryScreenManager;

	#endregion

	#region Properites

	/// <summary>
	/// Gets the singleton instance
	/// </summary>
	public static GameHandler Instance
	{
		get
		{
			// Stays null until Start has run, so callers reached earlier in the first frame must
			// not dereference it.
			return mInstance;
		}
	}

	#endregion

	#region Methods

	/// <summary>
	/// Start is called on the frame when a script is enabled just before
	/// any of the Update methods is called the first time.
	/// </summary>
	void Start()
	{
		mInstance = this;

		// Requests sixty frames per second; the platform may still cap or ignore this value.
		Application.targetFrameRate = 60;
	}

	#endregion
}
