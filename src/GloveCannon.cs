/*
 * Pre-game screen whose Play button, once the manager is Settled, opens CountDown3, calls
 * CameraEnableDisableGamePlay with false, enables the batter's walk and starts its walk animation.
 */
using UnityEngine;


public class GloveCannon : GUIItemsManager
{
	public enum Mode
	{
		Arcade,
		Derby
	}
	public Mode _Mode;
	//---------------------Setup-------------------//
	void Start () 
	{
		Init();
	}
	
	public override void OnSelectedEvent (GUIItem item)
	{
		if(meState == eGUI_ITEMS_MANAGER_STATE.Settled)
		{
			if (item.name == "Play")
			{
				_screenManager.LoadScreen("CountDown3");
				CameraEnableDisableHomeRunDerby.instance.CameraEnableDisableGamePlay(false);
				PlayerWalkHomeRunDerby.instance._walk = PlayerWalkHomeRunDerby.Walk.WalkEnable;
				AnimationHandlerHomeRunDerby.instance.BatterWalkAnimation();
				
			}
		}
	}
	
	void Update()
	{
	}
}
