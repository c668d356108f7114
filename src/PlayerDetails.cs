/*
 * Plain data record for one player, with a name, score, next-round flag, position value and the
 * scene and GUI objects that display them.
 */
using UnityEngine;
using Slugfest;


/// <summary>
/// Serializable lets Unity save and show these public fields in the Inspector.
/// </summary>
[System.Serializable]
public class PlayerDetails
{
    public string _PlayerName;
    public int _PlayerScore;
    public bool _SelectedForNextRound;
    public int _PositionValue = 10;
    public GUIText _PlayerNameText;
    public GUIText _GUITextObject;
    public GameObject _PlayerObject;
    public Vector3 _TexturePosition;
    public GameObject _EnableDisableTexture;
    public GUIText _TieBreakerText;
    public GUITexture _HighLighted;
}
