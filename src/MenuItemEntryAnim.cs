using UnityEngine;

/// <summary>
/// Plays its item's motion once, starting on its own first Update, inside a screen or not. The
/// screen above it waits for it before it settles.
/// </summary>
public class MenuItemEntryAnim : MenuItemAnim
{
	#region Members

	/// <summary>
	/// Represents whether the motion has ended or was stopped
	/// </summary>
	private bool mbDone;

	#endregion

	#region Properties

	/// <summary>
	/// Gets whether the motion is still to come or under way on an active object
	/// </summary>
	public bool IsRunning
	{
		get
		{
			return !mbDone && enabled && gameObject.activeInHierarchy;
		}
	}

	#endregion

	#region Methods

	/// <summary>
	/// Update is called every frame, if the MonoBehaviour is enabled.
	/// </summary>
	void Update()
	{
		if (mbDone) return;
		if (Step())
		{
			mbDone = true;
			GUIItemsManager lManager = GUIItemsManager.FindManager(transform);
			if (lManager != null)
			{
				lManager.UpdateState();
			}
		}
	}

	/// <summary>
	/// Stops the motion where it is; called when its screen's exit begins
	/// </summary>
	public void Stop()
	{
		mbDone = true;
	}

	#endregion
}
