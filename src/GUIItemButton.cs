using UnityEngine;

/// <summary>
/// A GUIItem that shows a texture on its GUITexture for each state: normal, hover while pressed on
/// it, selected once tapped (until its screen settles again) and disabled while its screen's input
/// is disabled. The texture is only set when the state changes, so a state without a texture
/// leaves the current one.
/// </summary>
public class GUIItemButton : GUIItem
{
	#region Members

	/// <summary>
	/// Represents the texture of the normal state
	/// </summary>
	public Texture2D _texNormalState;

	/// <summary>
	/// Represents the texture shown while the mouse is pressed on the button
	/// </summary>
	public Texture2D _texHoverState;

	/// <summary>
	/// Represents the texture shown once the button is tapped
	/// </summary>
	public Texture2D _texSelectedState;

	/// <summary>
	/// Represents the texture shown while the input of its screen is disabled
	/// </summary>
	public Texture2D _texDisabledState;

	/// <summary>
	/// Represents the state shown: 0 normal, 1 hover, 2 selected, 3 disabled
	/// </summary>
	private int miShownState;

	#endregion

	#region Methods

	/// <summary>
	/// Sets the texture of the button's state when the state changes
	/// </summary>
	protected override void UpdateLook()
	{
		int liState = 0;
		if (mManager.mbItemManagerInteractionDisabled) liState = 3;
		else if (mbSelected) liState = 2;
		else if (mbPressed && mbOver) liState = 1;
		if (liState == miShownState) return;
		miShownState = liState;

		Texture2D ltexState = _texNormalState;
		if (liState == 1) ltexState = _texHoverState;
		else if (liState == 2) ltexState = _texSelectedState;
		else if (liState == 3) ltexState = _texDisabledState;
		if (ltexState != null)
		{
			mGuiTexture.texture = ltexState;
		}
	}

	#endregion
}
