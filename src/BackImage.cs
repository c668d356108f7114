/*
 * Background screen that runs the base Init on start; a settled selection of the item named Pitch
 * takes no action.
 */
using UnityEngine;

public class BackImage : GUIItemsManager {

	// Use this for initialization
	void Start () {
		Init ();
	}

	public override void OnSelectedEvent (GUIItem item)
	{
		if (meState == eGUI_ITEMS_MANAGER_STATE.Settled)
		{
			if (item.name == "Pitch" )
			{
			}
			
		}
	}
	
	void OnDestroy ()
	{
	}
}
