/*
 * Destroys its object _fDelay seconds after Start. If mEffect is set, it spawns a copy at this
 * position after _fObjectInstantiateDelay, which only happens if that delay is shorter than
 * _fDelay.
 */
using UnityEngine;

public class DestroyHomeRunDerby : MonoBehaviour
{
	public float _fDelay ;
	
	public GameObject mEffect ;
	public float _fObjectInstantiateDelay ;
	
	// Use this for initialization
	void Start ()
	{
        Destroy(gameObject,_fDelay) ;
		
		if(mEffect)
		{
			Invoke("InstantiateEffect",_fObjectInstantiateDelay) ;
		}
	}
	
	void InstantiateEffect()
	{
		Instantiate(mEffect,transform.position,Quaternion.identity) ;
	}
}
