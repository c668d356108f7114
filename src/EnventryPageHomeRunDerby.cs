/*
 * Subclass with no members, so all of its behaviour comes from GUIItemsManager.
 */
using UnityEngine;

public class EnventryPageHomeRunDerby : GUIItemsManager {

}
