using UnityEngine;

/// <summary>
/// Moves its item from where it stands to _EndPos and scales it from _StartScale to _EndScale over
/// _Duration seconds, once its screen's exit has begun. The screen is destroyed when all of these
/// have ended. The fields are read while it moves, so callers may still set them right after
/// LoadScreen.
/// </summary>
public class MenuItemExitAnim : MonoBehaviour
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
	/// Represents the exiting screen
	/// </summary>
	private GUIItemsManager mManager;

	/// <summary>
	/// Represents whether the motion was asked for and has not ended
	/// </summary>
	private bool mbPlaying;

	/// <summary>
	/// Represents whether the motion has started
	/// </summary>
	private bool mbStarted;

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
		mbStarted = false;
	}

	/// <summary>
	/// Update is called every frame, if the MonoBehaviour is enabled.
	/// </summary>
	void Update()
	{
		if (!mbPlaying) return;
		if (!mbStarted)
		{
			mbStarted = true;
			mfTime = 0f;
			mvStartPos = transform.position;
		}

		mfTime += Time.unscaledDeltaTime;
		float lfT = _Duration > 0f ? Mathf.Clamp01(mfTime / _Duration) : 1f;
		transform.position = Vector3.Lerp(mvStartPos, _EndPos, lfT);
		transform.localScale = Vector3.Lerp(_StartScale, _EndScale, lfT);

		if (lfT >= 1f)
		{
			mbPlaying = false;
			mManager.UpdateState();
		}
	}

	#endregion
}
