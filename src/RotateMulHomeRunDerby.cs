/*
 * Swings this object back and forth about its y axis by _Speed degrees each frame, reversing
 * direction every _TimeInterval seconds.
 */
using UnityEngine;

public class RotateMulHomeRunDerby : MonoBehaviour {

	public enum RotateDir
	{
		Left,
		Right
	}
	public RotateDir _RotateDir;

	public float _Speed = 1;
	public float _TimeInterval = 1;
	private float mf_Time;
	// Update is called once per frame
	void Update () {
	    switch(_RotateDir)
        {
            case RotateDir.Left:
	            transform.Rotate(0, _Speed ,0);
				break;
            case RotateDir.Right:
	            transform.Rotate(0, -_Speed ,0);
	            break;
		}
		// mf_Time starts at 0, so the first reversal comes once Time.time passes _TimeInterval.
		if(Time.time - mf_Time > _TimeInterval)
		{
			mf_Time = Time.time;
			switch(_RotateDir)
			{
				case RotateDir.Left:
					_RotateDir = RotateDir.Right;
					break;
				case RotateDir.Right:
					_RotateDir = RotateDir.Left;
					break;
			}
		} 
	}
}
