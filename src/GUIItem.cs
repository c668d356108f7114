using UnityEngine;

/// <summary>
/// A tappable item of a screen, on an object with a GUITexture. A mouse press and release on its
/// texture while its screen is Settled and its input enabled calls the screen's OnSelectedEvent.
/// Its Update also drives the per-frame step of its screen.
/// </summary>
public class GUIItem : MonoBehaviour
{
	#region Members

	/// <summary>
	/// Represents the screen the item belongs to
	/// </summary>
	protected GUIItemsManager mManager;

	/// <summary>
	/// Represents the GUITexture the item is tapped on
	/// </summary>
	protected GUITexture mGuiTexture;

	/// <summary>
	/// Represents whether the mouse was pressed on the item and not released yet
	/// </summary>
	protected bool mbPressed;

	/// <summary>
	/// Represents whether the mouse is over the item
	/// </summary>
	protected bool mbOver;

	/// <summary>
	/// Represents whether the item was tapped and its screen has not settled again since
	/// </summary>
	protected bool mbSelected;

	#endregion

	#region Methods

	/// <summary>
	/// Update is called every frame, if the MonoBehaviour is enabled.
	/// </summary>
	void Update()
	{
		if (mManager == null)
		{
			mManager = GUIItemsManager.FindManager(transform);
		}
		if (mManager == null) return;
		if (mGuiTexture == null)
		{
			mGuiTexture = GetComponent<GUITexture>();
		}

		mManager.UpdateState();

		bool lbInputOn = mManager.meState == eGUI_ITEMS_MANAGER_STATE.Settled && !mManager.mbItemManagerInteractionDisabled;
		mbOver = mGuiTexture.HitTest(Input.mousePosition);
		if (lbInputOn)
		{
			mbSelected = false;
		}

		if (Input.GetMouseButtonDown(0))
		{
			mbPressed = lbInputOn && mbOver;
		}
		if (Input.GetMouseButtonUp(0) && mbPressed)
		{
			mbPressed = false;
			if (lbInputOn && mbOver)
			{
				mbSelected = true;
				UpdateLook();
				mManager.OnSelectedEvent(this);
				return;
			}
		}
		UpdateLook();
	}

	/// <summary>
	/// Shows the item's state; nothing for a plain item
	/// </summary>
	protected virtual void UpdateLook()
	{
	}

	#endregion
}
