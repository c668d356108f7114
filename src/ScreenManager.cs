using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Loads screens by name from its list of screen prefabs, one at a time, as its children. Loading
/// a screen begins the exit of the one before, which is destroyed when its exit animations end.
/// Its Update drives the per-frame step of its screens and passes Escape to the settled screen.
/// </summary>
public class ScreenManager : MonoBehaviour
{
	#region Members

	/// <summary>
	/// Represents the screen prefabs it can load, found by their names
	/// </summary>
	public GameObject[] _Screens;

	/// <summary>
	/// Represents the name of the screen it loads in Start; empty loads none
	/// </summary>
	public string _StartScreen;

	#endregion

	#region NonPublic Data

	/// <summary>
	/// Represents the screen loaded last, until its exit begins
	/// </summary>
	private GameObject mgoCurrentScreen;

	/// <summary>
	/// Represents the screens whose exit has begun and that are not destroyed yet
	/// </summary>
	private List<GUIItemsManager> mExitingScreens = new List<GUIItemsManager>();

	/// <summary>
	/// Represents whether taps and Escape are kept from its screens
	/// </summary>
	private bool mbInputDisabled;

	#endregion

	#region Properties

	/// <summary>
	/// Gets whether its input is disabled
	/// </summary>
	public bool InputDisabled
	{
		get
		{
			return mbInputDisabled;
		}
	}

	#endregion

	#region Methods

	/// <summary>
	/// Start is called on the frame when a script is enabled just before
	/// any of the Update methods is called the first time.
	/// </summary>
	void Start()
	{
		if (!string.IsNullOrEmpty(_StartScreen))
		{
			LoadScreen(_StartScreen);
		}
	}

	/// <summary>
	/// Update is called every frame, if the MonoBehaviour is enabled.
	/// </summary>
	void Update()
	{
		GUIItemsManager lScreen = CurrentScreen();
		if (lScreen != null)
		{
			lScreen.UpdateState();
		}

		// A copy, because a screen's callbacks may load screens.
		foreach (GUIItemsManager lExiting in mExitingScreens.ToArray())
		{
			if (lExiting != null)
			{
				lExiting.UpdateState();
			}
		}
		mExitingScreens.RemoveAll(pScreen => pScreen == null || pScreen.meState == eGUI_ITEMS_MANAGER_STATE.Closed);

		if (!mbInputDisabled && Input.GetKeyDown(KeyCode.Escape))
		{
			lScreen = CurrentScreen();
			if (lScreen != null && lScreen.meState == eGUI_ITEMS_MANAGER_STATE.Settled)
			{
				lScreen.OnBackButton();
			}
		}
	}

	/// <summary>
	/// Begins the exit of the current screen and instantiates the named screen prefab as its
	/// child, named exactly as asked
	/// </summary>
	/// <param name="name">The name of the screen prefab</param>
	public void LoadScreen(string name)
	{
		closeScreenManager();
		foreach (GameObject lgoPrefab in _Screens)
		{
			if (lgoPrefab.name == name)
			{
				// Cloned inactive, so the screen's Awake runs on SetActive, after it has its bare
				// name and its parent (PauseScreen.Awake tests the name).
				lgoPrefab.SetActive(false);
				mgoCurrentScreen = Instantiate(lgoPrefab);
				lgoPrefab.SetActive(true);
				mgoCurrentScreen.name = name;
				mgoCurrentScreen.transform.parent = transform;
				mgoCurrentScreen.SetActive(true);
				return;
			}
		}
	}

	/// <summary>
	/// Begins the exit of the current screen; the manager can load screens again afterwards
	/// </summary>
	public void closeScreenManager()
	{
		if (mgoCurrentScreen == null) return;
		GUIItemsManager lScreen = CurrentScreen();
		if (lScreen != null)
		{
			lScreen.BeginExit();
			mExitingScreens.Add(lScreen);
		}
		else
		{
			mgoCurrentScreen.SetActive(false);
			Destroy(mgoCurrentScreen);
		}
		mgoCurrentScreen = null;
	}

	/// <summary>
	/// Lets taps and Escape reach its screens again
	/// </summary>
	public void EnableInput()
	{
		mbInputDisabled = false;
		SetScreenInput();
	}

	/// <summary>
	/// Keeps taps and Escape from its screens
	/// </summary>
	public void DisableInput()
	{
		mbInputDisabled = true;
		SetScreenInput();
	}

	/// <summary>
	/// Passes the input state on to the current screen
	/// </summary>
	private void SetScreenInput()
	{
		GUIItemsManager lScreen = CurrentScreen();
		if (lScreen != null)
		{
			lScreen.mbItemManagerInteractionDisabled = mbInputDisabled;
		}
	}

	/// <summary>
	/// Gets the GUIItemsManager of the current screen
	/// </summary>
	/// <returns>The screen, or null when there is none</returns>
	private GUIItemsManager CurrentScreen()
	{
		if (mgoCurrentScreen == null) return null;
		return mgoCurrentScreen.GetComponent<GUIItemsManager>();
	}

	#endregion
}
