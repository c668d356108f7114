/*
 * Screen with no items or handlers of its own; Start only runs the base Init.
 */
using UnityEngine;

public class Emptyscreen : GUIItemsManager {
	
	void Start () {
		Init ();
	}
}
