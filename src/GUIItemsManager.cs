using UnityEngine;

/// <summary>
/// The states a screen passes through, from its load to its removal.
/// </summary>
public enum eGUI_ITEMS_MANAGER_STATE
{
	/// <summary>
	/// Init has not run yet
	/// </summary>
	None,

	/// <summary>
	/// Init has run and the entry animations of its items are still moving
	/// </summary>
	EntryAnimation,

	/// <summary>
	/// The entry animations have ended, nothing scrolls and no exit has begun; only now are taps
	/// passed on
	/// </summary>
	Settled,

	/// <summary>
	/// A scrolling screen's items follow a drag
	/// </summary>
	Scrolling,

	/// <summary>
	/// A scrolling screen's items glide onto a page after a drag
	/// </summary>
	Paging,

	/// <summary>
	/// The exit animations started by its ScreenManager are moving
	/// </summary>
	ExitAnimation,

	/// <summary>
	/// The exit has ended and the screen is destroyed
	/// </summary>
	Closed
}

/// <summary>
/// Base of every screen and popup. Init, called first in the screen's Start, binds it to the
/// ScreenManager above it and follows the entry animations of its items; taps on its GUIItems come
/// in through OnSelectedEvent. Screens declare their own Awake, Start and Update, so this class has
/// none: the items, the animations and the ScreenManager call UpdateState every frame.
/// </summary>
public class GUIItemsManager : MonoBehaviour
{
	#region Members

	/// <summary>
	/// Represents the ScreenManager that loaded the screen; null for a popup that was only
	/// instantiated
	/// </summary>
	public ScreenManager _screenManager;

	/// <summary>
	/// Represents the current state of the screen
	/// </summary>
	public eGUI_ITEMS_MANAGER_STATE meState = eGUI_ITEMS_MANAGER_STATE.None;

	/// <summary>
	/// Represents whether the input of its ScreenManager is disabled
	/// </summary>
	public bool mbItemManagerInteractionDisabled;

	/// <summary>
	/// Represents the items found under the screen by Init
	/// </summary>
	protected GUIItem[] mItems = new GUIItem[0];

	/// <summary>
	/// Represents the entry animations found under the screen by Init
	/// </summary>
	private MenuItemEntryAnim[] mEntryAnims = new MenuItemEntryAnim[0];

	/// <summary>
	/// Represents the exit animations started by BeginExit
	/// </summary>
	private MenuItemExitAnim[] mExitAnims = new MenuItemExitAnim[0];

	#endregion

	#region Methods

	/// <summary>
	/// Binds the screen to the ScreenManager above it, finds its items and entry animations and
	/// begins the entry. A screen whose exit has already begun stays in its exit.
	/// </summary>
	public void Init()
	{
		Transform ltrParent = transform.parent;
		while (ltrParent != null && _screenManager == null)
		{
			_screenManager = ltrParent.gameObject.GetComponent<ScreenManager>();
			ltrParent = ltrParent.parent;
		}
		if (_screenManager != null)
		{
			mbItemManagerInteractionDisabled = _screenManager.InputDisabled;
		}

		mItems = gameObject.GetComponentsInChildren<GUIItem>(true);
		// The animations start by themselves on their first Update; the screen only waits for
		// them.
		mEntryAnims = gameObject.GetComponentsInChildren<MenuItemEntryAnim>(true);

		if (meState == eGUI_ITEMS_MANAGER_STATE.None)
		{
			meState = eGUI_ITEMS_MANAGER_STATE.EntryAnimation;
		}
	}

	/// <summary>
	/// Begins the exit: stops the entry animations and starts the exit animations of its items.
	/// Called by its ScreenManager.
	/// </summary>
	public void BeginExit()
	{
		meState = eGUI_ITEMS_MANAGER_STATE.ExitAnimation;
		foreach (MenuItemEntryAnim lAnim in gameObject.GetComponentsInChildren<MenuItemEntryAnim>(true))
		{
			lAnim.Stop();
		}
		mExitAnims = gameObject.GetComponentsInChildren<MenuItemExitAnim>(true);
		foreach (MenuItemExitAnim lAnim in mExitAnims)
		{
			lAnim.Play(this);
		}
	}

	/// <summary>
	/// The per-frame step, called by the items, the animations and the ScreenManager, possibly
	/// several times in one frame. Settles the screen when its entry animations have ended, and
	/// closes and destroys it when its exit animations have ended. Animations on inactive objects
	/// are not waited for.
	/// </summary>
	public virtual void UpdateState()
	{
		if (meState == eGUI_ITEMS_MANAGER_STATE.EntryAnimation)
		{
			foreach (MenuItemEntryAnim lAnim in mEntryAnims)
			{
				if (lAnim != null && lAnim.IsRunning) return;
			}
			meState = eGUI_ITEMS_MANAGER_STATE.Settled;
			OnEntryAnimationCompleted();
		}
		else if (meState == eGUI_ITEMS_MANAGER_STATE.ExitAnimation)
		{
			foreach (MenuItemExitAnim lAnim in mExitAnims)
			{
				if (lAnim != null && lAnim.IsRunning) return;
			}
			meState = eGUI_ITEMS_MANAGER_STATE.Closed;
			OnExitAnimationCompleted();
			// Deactivated and its invokes cancelled at once, so nothing of it runs until the
			// destruction at the end of the frame.
			CancelInvoke();
			gameObject.SetActive(false);
			Destroy(gameObject);
		}
	}

	/// <summary>
	/// Called when one of its items is tapped while the screen is Settled and its input enabled
	/// </summary>
	/// <param name="item">The tapped item</param>
	public virtual void OnSelectedEvent(GUIItem item)
	{
	}

	/// <summary>
	/// Called once, after Start, when the entry animations of its items have ended
	/// </summary>
	public virtual void OnEntryAnimationCompleted()
	{
	}

	/// <summary>
	/// Called when the exit animations of its items have ended, just before the screen is
	/// destroyed
	/// </summary>
	public virtual void OnExitAnimationCompleted()
	{
	}

	/// <summary>
	/// Called by its ScreenManager when Escape is pressed while the screen is Settled and its
	/// input enabled
	/// </summary>
	public virtual void OnBackButton()
	{
	}

	/// <summary>
	/// Finds the screen an object belongs to: the nearest GUIItemsManager on it or above it
	/// </summary>
	/// <param name="ptrObject">The object's transform</param>
	/// <returns>The screen, or null when the object is outside any screen</returns>
	public static GUIItemsManager FindManager(Transform ptrObject)
	{
		while (ptrObject != null)
		{
			GUIItemsManager lManager = ptrObject.gameObject.GetComponent<GUIItemsManager>();
			if (lManager != null) return lManager;
			ptrObject = ptrObject.parent;
		}
		return null;
	}

	#endregion
}
