using UnityEngine;

/// <summary>
/// A screen whose items scroll sideways in pages. A press that moves farther than _DragThreshold
/// drags the items; on release they glide onto the nearest page. The screen is Scrolling while
/// dragged and Paging while gliding, so taps only reach it while nothing moves. The work is done
/// in UpdateState, which the items and the ScreenManager call each frame; it only sets positions
/// from the press and the clock, so several calls in one frame do the same.
/// </summary>
public class ScrollAndPaging : GUIItemsManager
{
	#region Members

	/// <summary>
	/// Represents the distance between two pages, in viewport widths
	/// </summary>
	public float _PageWidth = 1f;

	/// <summary>
	/// Represents the number of pages
	/// </summary>
	public int _PageCount = 1;

	/// <summary>
	/// Represents the distance a press must move, in viewport widths, before it drags the items
	/// </summary>
	public float _DragThreshold = 0.02f;

	/// <summary>
	/// Represents the time in seconds the items take to glide onto a page
	/// </summary>
	public float _PagingTime = 0.3f;

	/// <summary>
	/// Represents whether the mouse was pressed while the screen was Settled and is still held
	/// </summary>
	private bool mbPressed;

	/// <summary>
	/// Represents the mouse x, in viewport widths, when it was pressed
	/// </summary>
	private float mfPressMouseX;

	/// <summary>
	/// Represents how far the items are scrolled, in viewport widths; page n is at -n * _PageWidth
	/// </summary>
	private float mfOffset;

	/// <summary>
	/// Represents the scroll offset when the mouse was pressed
	/// </summary>
	private float mfPressOffset;

	/// <summary>
	/// Represents the positions of the items when the mouse was pressed
	/// </summary>
	private Vector3[] mvPressPositions = new Vector3[0];

	/// <summary>
	/// Represents the scroll offset when the mouse was released
	/// </summary>
	private float mfReleaseOffset;

	/// <summary>
	/// Represents the scroll offset of the page the items glide onto
	/// </summary>
	private float mfPageOffset;

	/// <summary>
	/// Represents the time the mouse was released
	/// </summary>
	private float mfReleaseTime;

	#endregion

	#region Methods

	/// <summary>
	/// Initialises the screen as Init does; called in Start
	/// </summary>
	public void InitScroll()
	{
		Init();
		mfOffset = 0f;
	}

	/// <summary>
	/// The per-frame step: the entry and exit of the screen, then the drag and the paging
	/// </summary>
	public override void UpdateState()
	{
		base.UpdateState();

		if (meState == eGUI_ITEMS_MANAGER_STATE.Settled && !mbItemManagerInteractionDisabled && Input.GetMouseButtonDown(0))
		{
			mbPressed = true;
			mfPressMouseX = Input.mousePosition.x / Screen.width;
			mfPressOffset = mfOffset;
			mvPressPositions = new Vector3[mItems.Length];
			for (int i = 0; i < mItems.Length; i++)
			{
				mvPressPositions[i] = mItems[i].transform.position;
			}
		}

		if (mbPressed && (meState == eGUI_ITEMS_MANAGER_STATE.Settled || meState == eGUI_ITEMS_MANAGER_STATE.Scrolling))
		{
			float lfDrag = Input.mousePosition.x / Screen.width - mfPressMouseX;
			if (Mathf.Abs(lfDrag) > _DragThreshold)
			{
				meState = eGUI_ITEMS_MANAGER_STATE.Scrolling;
			}
			if (meState == eGUI_ITEMS_MANAGER_STATE.Scrolling)
			{
				MoveItems(mfPressOffset + lfDrag);
			}

			if (!Input.GetMouseButton(0))
			{
				mbPressed = false;
				if (meState == eGUI_ITEMS_MANAGER_STATE.Scrolling)
				{
					// The nearest page, counting from page 0 at offset 0.
					int liPage = Mathf.Clamp((int)(-mfOffset / _PageWidth + 0.5f), 0, _PageCount - 1);
					mfReleaseOffset = mfOffset;
					mfPageOffset = -liPage * _PageWidth;
					mfReleaseTime = Time.time;
					meState = eGUI_ITEMS_MANAGER_STATE.Paging;
				}
			}
		}

		if (meState == eGUI_ITEMS_MANAGER_STATE.Paging)
		{
			float lfT = _PagingTime > 0f ? Mathf.Clamp01((Time.time - mfReleaseTime) / _PagingTime) : 1f;
			MoveItems(Mathf.Lerp(mfReleaseOffset, mfPageOffset, lfT));
			if (lfT >= 1f)
			{
				meState = eGUI_ITEMS_MANAGER_STATE.Settled;
			}
		}
	}

	/// <summary>
	/// Places the items at a scroll offset, from their positions at the press
	/// </summary>
	/// <param name="pfOffset">The scroll offset in viewport widths</param>
	private void MoveItems(float pfOffset)
	{
		mfOffset = pfOffset;
		for (int i = 0; i < mItems.Length; i++)
		{
			mItems[i].transform.position = mvPressPositions[i] + new Vector3(pfOffset - mfPressOffset, 0f, 0f);
		}
	}

	#endregion
}
