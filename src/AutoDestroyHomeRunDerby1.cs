/*
 * Destroys its game object duration seconds after Start, using Unity's delayed Destroy.
 */
using UnityEngine;

public class AutoDestroyHomeRunDerby1 : MonoBehaviour {
	public float duration;
	// Use this for initialization
	void Start () 
	{
		DestructObject( duration);
	}	
	private void DestructObject( float time )
	{
		Destroy(gameObject, time);
	}
}
