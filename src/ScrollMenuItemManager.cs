/*
 * Sets up scrolling on Start and opens a fixed web page when any item is selected.
 */
using UnityEngine;

public class ScrollMenuItemManager : ScrollAndPaging {


	// Use this for initialization
	void Start () {
		InitScroll();


	
	}
	
	public override void OnSelectedEvent( GUIItem item ) {

	Application.OpenURL("http://www.google.com");

	}
}
