/*
 * While younger than _DestroyTime, emits a child copy of _Particle every _TimeInterval seconds,
 * then destroys itself.
 */
using UnityEngine;

public class ParticlesEffectHomeRunDerby : MonoBehaviour {

	public GameObject _Particle;
	private float mfTime; 
	public float _TimeInterval;
	private float mfStartTime;
	private GameObject Particles;
	private Transform _transform;

	//Destroy trail
	public float _DestroyTime = 2.0f;

	// Use this for initialization
	void Start () {
	    mfStartTime = Time.time;
		_transform = transform;
		mfTime = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		if(Time.time - mfTime > _TimeInterval)
		{
			if(Time.time - mfStartTime < _DestroyTime)
			{
				Particles = Instantiate(_Particle,_transform.position,Quaternion.identity) as GameObject;
				// Parenting makes each copy follow this object and be destroyed along with it.
				Particles.transform.parent = _transform;
				mfTime = Time.time;
			}
		}
		if(Time.time - mfStartTime >_DestroyTime)
		{
			Destroy(gameObject);
		}
	}
}
