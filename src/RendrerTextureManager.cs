/*
 * Spins its object every frame by _SpeedX, _SpeedY and _SpeedZ degrees per second about its local
 * axes.
 */
using UnityEngine;

public class RendrerTextureManager : MonoBehaviour
{
	public float _SpeedX = 100f;
	public float _SpeedY = 100f;
	public float _SpeedZ = 100f;
	
	private Transform _transform;
	void Start ()
	{
		_transform = transform;
	}
	
	void Update ()
	{
		_transform.Rotate(_SpeedX*Time.deltaTime,_SpeedY*Time.deltaTime,_SpeedZ*Time.deltaTime);
	}
}
