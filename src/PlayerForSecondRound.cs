/*
 * Serializable per-player record with the same fields and defaults as Player, with position value
 * 10.
 */
using UnityEngine;

[System.Serializable]
public class PlayerForSecondRound
{
	public string _PlayerName;
	public int _PlayerScore;
	public int _PositionValue = 10;
	
	public bool _SelectedForNextRound;
	
	public GUIText _PlayerNameText;
	public GUIText _GUITextObject;
	
	public GameObject _PlayerObject;
	
	public Vector3 _TexturePosition;
	public GameObject _EnableDisableTexture;
}
