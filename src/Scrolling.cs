/*
 * Runs a scrolling list of level areas. Start sets up scrolling and looks up the ScreenManager
 * object by name. When an item is selected while the list is settled and the inherited
 * _screenManager is set, an item named LevelArea1 to LevelArea6 closes the current screen manager
 * and loads the screen of the same name. Selections with any other name do nothing.
 */
using UnityEngine;

public class Scrolling : ScrollAndPaging {
	
	private GameObject _screenManagerObj;

	// Use this for initialization
	void Start () {
		
		InitScroll();
		
		// Find returns null if no object named ScreenManager exists when Start runs, and that
		// would make later LoadScreen calls throw.
		_screenManagerObj = GameObject.Find("ScreenManager");
		
	}
	
	public void OnSubScreenSelectedEvent(GUIItem item)
	{
		Debug.Log(item.name+"here");
		
		if(meState != eGUI_ITEMS_MANAGER_STATE.Settled) {
			
			return;
			
		}
		
	}
	
	
	public override void OnSelectedEvent( GUIItem item ) {
		
		
		// Selections made while the list is still moving are ignored.
		if(meState == eGUI_ITEMS_MANAGER_STATE.Settled && _screenManager!=null) {
			
			if(item.name == "LevelArea1")
			{
				
				Debug.Log("LevelArea1");
				
				_screenManager.closeScreenManager();
				
				_screenManagerObj.GetComponent<ScreenManager>().LoadScreen("LevelArea1");
				
			}
			else if(item.name == "LevelArea2")
			{
				
				Debug.Log("LevelArea2");
				
				_screenManager.closeScreenManager();
				
				_screenManagerObj.GetComponent<ScreenManager>().LoadScreen("LevelArea2");
				
				
			}
			else if(item.name == "LevelArea3")
			{
				
				Debug.Log("LevelArea3");
				
				_screenManager.closeScreenManager();
				
				_screenManagerObj.GetComponent<ScreenManager>().LoadScreen("LevelArea3");
				
				
			}
			else if(item.name == "LevelArea4")
			{
				
				Debug.Log("LevelArea4");
				
				_screenManager.closeScreenManager();
				
				_screenManagerObj.GetComponent<ScreenManager>().LoadScreen("LevelArea4");
				
				
			}
			else if(item.name == "LevelArea5")
			{
				
				Debug.Log("LevelArea5");
				
				_screenManager.closeScreenManager();
				
				_screenManagerObj.GetComponent<ScreenManager>().LoadScreen("LevelArea5");
				
				
			}
			else if(item.name == "LevelArea6")
			{
				
				Debug.Log("LevelArea6");
				
				_screenManager.closeScreenManager();
				
				_screenManagerObj.GetComponent<ScreenManager>().LoadScreen("LevelArea6");
				
				
			}
			
		}
		
	}
}
