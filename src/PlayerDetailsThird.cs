/*
 * Per-player data record holding the name, score, selection flag, position value, text and texture
 * references, and a tie-breaker text.
 */
using UnityEngine;
using Slugfest;


/// <summary>
/// Serializable lets Unity store and edit these fields in the Inspector.
/// </summary>
[System.Serializable]
public class PlayerDetailsThird
{
    public string _PlayerName;
    public int _PlayerScore;
    public bool _SelectedForNextRound;
    public int _PositionValue = 10;
    public GUIText _PlayerNameText;
    public GUIText _GUITextObject;
    public GameObject _PlayerObject;
    public Vector3 _TexturePosition;
    public GUIText _TieBreakerText;
    public GUITexture _HighLighted;
}
