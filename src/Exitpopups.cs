/*
 * Exit confirmation popup. Yes reloads the current scene, while No or the back button loads
 * EmptyScreen and re-enables input on the secondary screen manager.
 */
using UnityEngine;

public class Exitpopups : GUIItemsManager 
{	
	void Start () {
		Init ();
	}
	
	public override void OnSelectedEvent (GUIItem item)
	{
		if (meState == eGUI_ITEMS_MANAGER_STATE.Settled)
		{
			SoundManagerHomeRunDerby.instance.SfxSwitch ();
			
			if (item.name == "YesButton" )
			{

				// The popup object is destroyed first, and then the scene at the loaded index is
				// reloaded.
				Destroy (gameObject);
				Application.LoadLevel (Application.loadedLevel);
			}
			else if (item.name == "NoButton" )
			{
				_screenManager.LoadScreen ("EmptyScreen");
				GameHandler.Instance._SecondryScreenManager.EnableInput ();
			}
		}
	}	
	
	public override void OnBackButton ()
	{
		_screenManager.LoadScreen ("EmptyScreen");
		GameHandler.Instance._SecondryScreenManager.EnableInput ();
	}
}
