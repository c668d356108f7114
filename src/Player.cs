/*
 * Serializable per-player record. It holds a name, a score, a position value defaulting to 10, a
 * flag for the next round, and the display objects for that player.
 */
using UnityEngine;

[System.Serializable]
public class Player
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
