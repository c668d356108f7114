/*
 * Serializable data for one particle transform: speed, active and inactive durations, and a hidden
 * timestamp.
 */
namespace Slugfest
{
[System.Serializable]
public class ParticleChildSlugFest
{
	public UnityEngine.Transform _ParticleObject;
	[UnityEngine.HideInInspector]
	public float mf_Time;
	public float _speed = 1;
	public float _TimeForActive = 10f;
	public float _TimeForDeactive = 2f;
}
}
