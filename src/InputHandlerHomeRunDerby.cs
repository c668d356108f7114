using UnityEngine;

/// <summary>
/// Reads the touch from the mouse (position and button 0) for the scrolling screens, reached
/// through the static instance field.
/// </summary>
public class InputHandlerHomeRunDerby : MonoBehaviour
{
	#region NonPublic Data

	/// <summary>
	/// Represents the touch position at the end of the last frame.
	/// </summary>
	private Vector3 mvLastPosition;

	#endregion

	#region Members

	/// <summary>
	/// Represents the singleton instance
	/// </summary>
	public static InputHandlerHomeRunDerby instance;

	/// <summary>
	/// Set to 1 by GuiSiftManager whenever a touch ends.
	/// </summary>
	public int misigncheck;

	#endregion

	#region Methods

	/// <summary>
	/// Awake is called when the script instance is being loaded.
	/// </summary>
	void Awake()
	{
		instance = this;
	}

	/// <summary>
	/// LateUpdate runs after every Update, so this frame's drag is measured from the position kept
	/// here whatever order the scripts' Updates run in.
	/// </summary>
	void LateUpdate()
	{
		mvLastPosition = Input.mousePosition;
	}

	/// <summary>
	/// Gets whether a touch began this frame.
	/// </summary>
	public bool isTouchBegan()
	{
		return Input.GetMouseButtonDown(0);
	}

	/// <summary>
	/// Gets whether a touch ended this frame.
	/// </summary>
	public bool isTouchEnded()
	{
		return Input.GetMouseButtonUp(0);
	}

	/// <summary>
	/// Gets whether a touch is held.
	/// </summary>
	public bool isTouchStationary()
	{
		return Input.GetMouseButton(0);
	}

	/// <summary>
	/// Gets this frame's drag; a touch that has just begun has not moved yet.
	/// </summary>
	public Vector2 deltaXAndDeltaY()
	{
		if (Input.GetMouseButtonDown(0))
		{
			return Vector2.zero;
		}
		return new Vector2(Input.mousePosition.x - mvLastPosition.x, Input.mousePosition.y - mvLastPosition.y);
	}

	#endregion
}
