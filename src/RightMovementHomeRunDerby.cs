using UnityEngine;

/// <summary>
/// Moves along the object's own x axis at _Speed units per second, scaled by time scale.
/// </summary>
public class RightMovementHomeRunDerby : MonoBehaviour {

	private Transform _transform;
	public float _Speed = 5;
	// Use this for initialization
	void Start () {
	    _transform = transform;
	}
	
	// Update is called once per frame
	void Update () {
		
		_transform.Translate(_Speed * Time.deltaTime , 0, 0);
	}
}
