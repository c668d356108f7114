/*
 * Moves its object up and forward in local space at 5 and 6 units per second. It destroys the
 * object once more than _DestroyTimeInterval seconds, 3 by default, have passed since Start.
 */
using UnityEngine;

public class DummyBallVelocityHomeRunDerby : MonoBehaviour
{
	[SerializeField]
	private float _DestroyTimeInterval = 3f;
	
	private Transform _transform;
	private float mf_Time;
	void Start ()
	{
		_transform = transform;
		mf_Time = Time.time;
	}
	
	void Update ()
	{
		if(Time.time - mf_Time > _DestroyTimeInterval)
		{
			Destroy (gameObject);
		}
		else
		{
			_transform.Translate(0f,5f *Time.deltaTime,6f * Time.deltaTime);
		}
	}
}
