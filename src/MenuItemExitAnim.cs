using UnityEngine;

/// <summary>
/// Plays its item's motion once its screen's exit has begun. The screen is destroyed when all of
/// these have ended. The fields are read while it moves, so callers may still set them right after
/// LoadScreen.
/// </summary>
public class MenuItemExitAnim : MenuItemAnim
{
	#region Members

	/// <summary>
	/// Represents the exiting screen
	/// </summary>
	private GUIItemsManager mManager;

	/// <summary>
	/// Represents whether the motion was asked for and has not ended
	/// </summary>
	private bool mbPlaying;

	#endregion

	#region Properties

	/// <summary>
	/// Gets whether the motion is still to come or under way on an active object
	/// </summary>
	public bool IsRunning
	{
		get
		{
			return mbPlaying && enabled && gameObject.activeInHierarchy;
		}
	}

	#endregion

	#region Methods

	/// <summary>
	/// Asks for the motion; it starts on the next Update
	/// </summary>
	/// <param name="pManager">The exiting screen, told when the motion ends</param>
	public void Play(GUIItemsManager pManager)
	{
		mManager = pManager;
		mbPlaying = true;
		Restart();
	}

	/// <summary>
	/// Update is called every frame, if the MonoBehaviour is enabled.
	/// </summary>
	void Update()
	{
		if (!mbPlaying) return;
		if (Step())
		{
			mbPlaying = false;
			mManager.UpdateState();
		}
	}

	#endregion
}
