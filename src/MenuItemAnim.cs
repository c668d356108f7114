using UnityEngine;

/// <summary>
/// The motion shared by MenuItemEntryAnim and MenuItemExitAnim: moves its item from where it
/// stands to _EndPos and scales it from _StartScale to _EndScale over _Duration seconds of
/// unscaled time. The fields are read while it moves, so they may be set after Instantiate and in
/// other scripts' Awake and Start.
/// </summary>
public class MenuItemAnim : MonoBehaviour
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
	/// Represents the time since the motion started
	/// </summary>
	private float mfTime;

	/// <summary>
	/// Represents the position of the item when the motion started
	/// </summary>
	private Vector3 mvStartPos;

	#endregion

	#region Methods

	/// <summary>
	/// Makes the next step start the motion anew from where the item then stands
	/// </summary>
	protected void Restart()
	{
		mbStarted = false;
	}

	/// <summary>
	/// Moves the item one frame on and tells whether the motion has ended
	/// </summary>
	protected bool Step()
	{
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
		return lfT >= 1f;
	}

	#endregion
}
