/*
 * Keeps inspector settings naming one of three time bars and a transform; Start does nothing.
 */
using UnityEngine;

public class AccordingToDevicePositionHomeRunDerby : MonoBehaviour {
	
	public TimeBar _TimeBar;
	public Transform _TimeBarObject;

	private bool mb_Enable;

	// Use this for initialization
	void Start () {
	
	}
	
	public enum TimeBar
	{
		First,Second,Third
	}
	

}
