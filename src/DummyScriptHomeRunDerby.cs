/*
 * Spawns prefabs on a timer: one _ObjectCreated[1] at Start, then every _Timeinterval seconds
 * alternately index 0 and index 1.
 */
using UnityEngine;

public class DummyScriptHomeRunDerby : MonoBehaviour
{
	public Transform[] _ObjectCreated ;
	
	float mfTime ;
	bool mbSpawnSecondNext ;
	public float _Timeinterval = 10f ;
	
	// Use this for initialization
	void Start ()
    {
		Instantiate(_ObjectCreated[1]) ;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// mfTime starts at 0, so the first timed spawn, index 0, comes once game time passes
		// _Timeinterval (10 s by default).
		if(Time.time-mfTime>_Timeinterval)
		{
			mfTime = Time.time ;
			
			if(!mbSpawnSecondNext)
			{
				mbSpawnSecondNext = true ;
				Instantiate(_ObjectCreated[0]) ;
			}
			
			else
			{
				Instantiate(_ObjectCreated[1]) ;
				mbSpawnSecondNext = false ;
			}
		}
	}
}
