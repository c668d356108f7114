/*
 * Serializable data holding a level-type label plus minimum and maximum home-run values for the
 * start, medium, hard, super-hard and super-hard double stages.
 */
using UnityEngine;


[System.Serializable]
public class DerbyModeLevel
{
	public string _LevelType;
	/// <summary>
	/// Has no initializer, so it defaults to 0.
	/// </summary>
	public int _MinHomerunvalueAtStartLevel;
	public int _MaxHomerunValueAtStartLevel = 2;
	public int _MinHomerunvalueAtMediumLevel = 1;
	public int _MaxHomerunValueAttMediumLevel = 5;
	public int _MinHomerunvalueAtHardLevel = 2;
	public int _MaxHomerunValueAtHardLevel = 10;
	public int _MinHomerunvalueAtSuperHardLevel = 5;
	public int _MaxHomerunValueAtSuperHardLevel = 10;
	public int _MinHomerunvalueAtSuperHardLevelDouble = 5;
	public int _MaxHomerunValueAtSuperHardLevelDouble = 10;
}
