/*
 * Stores a minimum and a maximum vector, both set in the Inspector.
 */
using UnityEngine;

public class LightHomeRunDerby : MonoBehaviour 
{
	public Vector3 _MinValue;
	public Vector3 _MaxValue;
}
