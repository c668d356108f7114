using System;
using UnityEngine;

/// <summary>
/// Represents the data for gui Textures
/// </summary>
[Serializable]
public class TextureData
{
	/// <summary>
	/// Represents the texture of character gui
	/// </summary>
	public GUITexture _PlayerTexture;
}

/// <summary>
/// The texture manager for all characters gui textures
/// </summary>
public class DerbyModeTextureDataManager : MonoBehaviour
{
	#region Members

	/// <summary>
	/// Represents the gui data of screen1
	/// </summary>
	public TextureData[] _TextureDataFirst;

	/// <summary>
	/// Represents the gui data of screen2
	/// </summary>
	public TextureData[] _TextureDataSecond;

	/// <summary>
	/// Represents the gui data of screen3
	/// </summary>
	public TextureData[] _TextureDataThird;

	/// <summary>
	/// Represents the gui data of screen4
	/// </summary>
	public TextureData[] _TextureDataFourth;
	#endregion

	#region Methods

	/// <summary>
	/// Use this for initialization
	/// </summary>
	void Start()
	{
	}

	/// <summary>
	/// Update is called once per frame
	/// </summary>
	void Update()
	{
	}
	#endregion
}
