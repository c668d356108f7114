using UnityEngine;

/// <summary>
/// Grows the object uniformly each frame, then destroys it _DestroyTime seconds after Start.
/// </summary>
public class ParticleEffectHomeRunDerby : MonoBehaviour {

	private float mf_Time;					// for timer
	private Transform _transform;					// For transform

	public float _TimeInterval = 2;
	public float _Speed = 0.0001f;
	public float _DestroyTime = 2;
	
	// Use this for initialization
	void Start() {
		_transform = transform;						// Initialisation of tranform
		mf_Time = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		// The growth depends on frame time: at _Speed 0.0001 each axis grows by 0.0001 per second.
		_transform.localScale = new Vector3(_transform.localScale.x + _Speed * Time.deltaTime, 
										   _transform.localScale.y + _Speed * Time.deltaTime, 
										   _transform.localScale.z + _Speed * Time.deltaTime);
		// _TimeInterval is not used here; only _DestroyTime limits the object's life.
		if(Time.time - mf_Time > _DestroyTime)
		{
			Destroy(gameObject);
		}
	}
}
