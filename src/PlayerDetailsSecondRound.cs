/*
 * Same per-player record as the first-round one: name, score, selection flag, position value and
 * display objects, with no behaviour.
 */
using UnityEngine;
using Slugfest;


[System.Serializable]
public class PlayerDetailsSecondRound
{
    public string _PlayerName;
    public int _PlayerScore;
    public bool _SelectedForNextRound;
    /// <summary>
    /// Starts at 10 for each new instance, unless Unity's serialized data replaces it.
    /// </summary>
    public int _PositionValue = 10;
    public GUIText _PlayerNameText;
    public GUIText _GUITextObject;
    public GameObject _PlayerObject;
    public Vector3 _TexturePosition;
    public GameObject _EnableDisableTexture;
    public GUIText _TieBreakerText;
    public GUITexture _HighLighted;
}
