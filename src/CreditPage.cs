/*
 * Credits screen that publishes itself as the static instance in Start. It plays the SFX on any
 * settled selection, and Exit or the back button returns to the secondary main page with the game
 * page set to Main.
 */
using UnityEngine;

public class CreditPage : GUIItemsManager {

	public static CreditPage instance;

	void Start () {
		Init ();
		instance = this;
	}

	// Method to check which is pressed
	public override void OnSelectedEvent (GUIItem item)
	{
		if (meState == eGUI_ITEMS_MANAGER_STATE.Settled)
		{
			SoundManagerHomeRunDerby.instance.SfxSwitch ();
			
			if (item.name == "Exit" )
			{
				_screenManager.LoadScreen ("MainPageHomeRunDerbySecondary");
				GameStatesmanager.instance._GamePage = GameStatesmanager.GamePage.Main;

				// Every direct child must carry MenuItemExitAnim; each child's _EndPos is set to
				// its current position. The back button path skips this step.
				foreach (Transform child in gameObject.transform)
				{
					child.gameObject.GetComponent<MenuItemExitAnim> ()._EndPos = child.position;
				}

			}
		}
	}
	public override void OnBackButton ()
	{
		_screenManager.LoadScreen ("MainPageHomeRunDerbySecondary");
		GameStatesmanager.instance._GamePage = GameStatesmanager.GamePage.Main;
	}	
}
