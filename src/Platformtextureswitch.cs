using UnityEngine;

/// <summary>
/// Assigns the Android leaderboard and achievement textures, and on custom builds hides those
/// buttons and moves the bat and gloves into their places.
/// </summary>
public class Platformtextureswitch : MonoBehaviour
{
	#region Members

	/// <summary>
	/// Represents the leaderboardGameObject
	/// </summary>
	public GameObject _Leaderboard;

	/// <summary>
	/// Represents the AchievementgameObject
	/// </summary>
	public GameObject _Achievement;

	/// <summary>
	/// Represents the SettingsButton gameobject
	/// </summary>
	public GameObject _SettingsButton;

	/// <summary>
	/// Represents the Leaderboard texture for android normal case
	/// </summary>
	public Texture2D _LeaderboardNormalAndroid;

	/// <summary>
	/// Represents the Achievement texture for android normal case
	/// </summary>
	public Texture2D _AchievementNormalAndroid;

	/// <summary>
	/// Represents the Leaderboard texture for android Pressed case
	/// </summary>
	public Texture2D _LeaderboardPressedAndroid;

	/// <summary>
	/// Represents the Achievement texture for android pressed case
	/// </summary>
	public Texture2D _AchievementPressedAndroid;

	/// <summary>
	/// Represents the gameobject of batter
	/// </summary>
	public GameObject _GoBat;

	/// <summary>
	/// Reprsents the Gloves gameObject
	/// </summary>
	public GameObject _GoGloves;

	private Vector3 mvleaderboardpos;

	private Vector3 mvAchievementpos;

	#endregion

	// Use this for initialization
	void Start()
	{
		// The original positions must be recorded before OnCustomBuild runs, because they become
		// the targets for the bat and gloves.
		mvleaderboardpos = _Leaderboard.transform.position;
		mvAchievementpos = _Achievement.transform.position;

		// The tiny delay pushes the build check to a later frame, after the external handler has
		// had a chance to start up.
		Invoke("OnCustomBuild", 0.00002f);

		// These textures are set for every build type, including custom builds that later hide the
		// buttons.
		_Leaderboard.GetComponent<GUITexture>().texture = _LeaderboardNormalAndroid;
		_Leaderboard.GetComponent<GUIItemButton>()._texNormalState = _LeaderboardNormalAndroid;
		_Leaderboard.GetComponent<GUIItemButton>()._texHoverState = _LeaderboardPressedAndroid;
		_Leaderboard.GetComponent<GUIItemButton>()._texSelectedState = _LeaderboardPressedAndroid;
		_Leaderboard.GetComponent<GUIItemButton>()._texDisabledState = _LeaderboardPressedAndroid;

		_Achievement.GetComponent<GUITexture>().texture = _AchievementNormalAndroid;
		_Achievement.GetComponent<GUIItemButton>()._texNormalState = _AchievementNormalAndroid;
		_Achievement.GetComponent<GUIItemButton>()._texHoverState = _AchievementPressedAndroid;
		_Achievement.GetComponent<GUIItemButton>()._texSelectedState = _AchievementPressedAndroid;
		_Achievement.GetComponent<GUIItemButton>()._texDisabledState = _AchievementPressedAndroid;
	}

	/// <summary>
	/// Represents the Method To Shift the GO accordingly
	/// </summary>
	/// <param name="pobject"></param>
	/// <param name="pTargetPos"></param>
	private void ShiftObjectonDemand(GameObject pobject, Vector3 pTargetPos)
	{
		if (pobject != null)
		{
			pobject.transform.position = pTargetPos;
			// Also updates the entry and exit animation end points so the menu animations do not
			// pull the object back to its old place; both components must exist on the object.
			pobject.GetComponent<MenuItemEntryAnim>()._EndPos = pTargetPos;
			pobject.GetComponent<MenuItemExitAnim>()._EndPos = pTargetPos;
		}
	}

	private void OnCustomBuild()
	{
		if (ExternalInterfaceHandler.Instance.BuildType == eEXTERNAL_Build_Type.Custom
			|| ExternalInterfaceHandler.Instance.BuildType == eEXTERNAL_Build_Type.CustomWithQuit)
		{
			_Achievement.SetActive(false);
			_Leaderboard.SetActive(false);

			ShiftObjectonDemand(_GoBat, mvleaderboardpos);
			ShiftObjectonDemand(_GoGloves, mvAchievementpos);
		}
	}
}
