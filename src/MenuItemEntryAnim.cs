using UnityEngine;

/// <summary>
/// Moves its item from where it stands to _EndPos and scales it from _StartScale to _EndScale over
/// _Duration seconds, once, starting on its own first Update, inside a screen or not. The screen
/// above it waits for it before it settles. The fields are read while it moves, so they may be set
/// after Instantiate and in other scripts' Awake and Start.
/// </summary>
public class MenuItemEntryAnim : MonoBehaviour
{
	#region Members

	/// <summary>
	/// Represents the position the item moves to (a viewport position for GUITexture items)
	/// </summary>
	public Vector3 _EndPos;

	/// <summary>
	/// Represents the scale of the item when the motion starts
	/// </summary>
	public Vector3 _StartScale;

	/// <summary>
	/// Represents the scale of the item when the motion ends
	/// </summary>
	public Vector3 _EndScale;

	/// <summary>
	/// Represents the time of the motion in seconds
	/// </summary>
	public float _Duration = 0.5f;

	/// <summary>
	/// Represents whether the motion has started
	/// </summary>
	private bool mbStarted;

	/// <summary>
	/// Represents whether the motion has ended or was stopped
	/// </summary>
	private bool mbDone;

	/// <summary>
	/// Represents the time since the motion started
	/// </summary>
	private float mfTime;

	/// <summary>
	/// Represents the position of the item when the motion started
	/// </summary>
	private Vector3 mvStartPos;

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
		if (!mbStarted)
		{
			mbStarted = true;
			mvStartPos = transform.position;
		}

		mfTime += Time.unscaledDeltaTime;
		float lfT = _Duration > 0f ? Mathf.Clamp01(mfTime / _Duration) : 1f;
		transform.position = Vector3.Lerp(mvStartPos, _EndPos, lfT);
		transform.localScale = Vector3.Lerp(_StartScale, _EndScale, lfT);

		if (lfT >= 1f)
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
