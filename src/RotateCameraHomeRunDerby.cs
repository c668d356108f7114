/*
 * While enabled, runs the game at half speed and, at intervals, turns this object through three
 * fixed yaw angles. At each step it replaces a particle effect, spawns a ball copy and plays a
 * power-hit sound if SFX is on. Disabling restores normal time.
 */
using UnityEngine;

public class RotateCameraHomeRunDerby : MonoBehaviour
{
	private	float mfTime; 
	private	int	  CameraAngleMultipliyer;
	public	float _TimeInterval = 1.0f;
	public GameObject _ParticleEffect;
	public GameObject _SlowParticles;
	private GameObject Particles;
	private Transform _transform;
	 
	 
	///<summary>
	/// Camera Effect
	/// </summary>
	public CameraEffect _CameraEffect;
	public enum CameraEffect
	{
		SlowEffect,
		ParticleEffect
	}
	[SerializeField]
	private float	_MinParticlesGenerationTime = 0.2f;
	[SerializeField]
	private float	_MaxParticlesGenerationTime = 0.3f;
	[SerializeField]
	private Transform _BallGameObject; 
	public AudioClip _PowerHitSound;

	private bool mbSlowParticlesSpawned;
	private Vector3 mvCameraAngle2ndMul;
	private Vector3 mvCameraAngle3rdMul;
	// Use this for initialization
	void Start () {
		_transform = transform;
		mfTime = Time.time;
		_TimeInterval = _MinParticlesGenerationTime;
		mvCameraAngle2ndMul = new Vector3(0,-100,0);
		mvCameraAngle3rdMul = new Vector3(0,-180,0);

	}
	void OnEnable()
	{
	    // Time.time slows along with this, so a 0.2 second first interval takes about 0.4 real
	    // seconds.
	    Time.timeScale = 0.5f;

		mfTime = Time.time;
		// The first burst comes after the shorter minimum interval, and every later one waits the
		// maximum. CameraAngleMultipliyer is not reset here, so enabling again continues the angle
		// cycle where it stopped.
		_TimeInterval = _MinParticlesGenerationTime;
	}
	// Update is called once per frame
	void Update () {

	   if(_CameraEffect == CameraEffect.SlowEffect)
        {
            if(Time.time - mfTime > _TimeInterval)
            {
                 if(Particles != null)
                {
                    // Only the latest effect stays alive, because the previous one is destroyed
                    // before its replacement is made.
                    Destroy(Particles);
                }
                mfTime = Time.time;
                CameraAngleMultipliyer++;
                // The counter goes 1, 2, 3 and then back to 0, giving yaw 0, -100 and -180 in a
                // repeating cycle.
                switch(CameraAngleMultipliyer)
                {
					case 1:
						_transform.eulerAngles = Vector3.zero;
						break;
					case 2:
						_transform.eulerAngles = mvCameraAngle2ndMul;
						break;
					case 3:
						_transform.eulerAngles = mvCameraAngle3rdMul;
						CameraAngleMultipliyer = 0;
						break;
                }
				Particles = Instantiate(_ParticleEffect,_transform.position,Quaternion.identity) as GameObject;
                // An SFX preference of 0 means sound is on, which is also what an unset key
                // returns.
                if(PlayerPrefs.GetInt("SFX") == 0)
                {
        			AudioSource.PlayClipAtPoint(_PowerHitSound,Vector3.zero);
                }
                _TimeInterval = _MaxParticlesGenerationTime;
				Instantiate(_BallGameObject,_transform.position,Quaternion.identity);
			}
		}
	   else//ParticleEffect
	   {
        	// The particle-effect mode runs the same steps as the slow mode.
        	if(Time.time - mfTime > _TimeInterval)
			{
			    if(Particles != null)
			    {
					Destroy(Particles);
			    }
				mfTime = Time.time;
				CameraAngleMultipliyer++;
				switch(CameraAngleMultipliyer)
				{
					case 1:
						_transform.eulerAngles = Vector3.zero;
						break;
					case 2:
						_transform.eulerAngles = mvCameraAngle2ndMul;

						break;
					case 3:
						_transform.eulerAngles = mvCameraAngle3rdMul;
						CameraAngleMultipliyer = 0;
						break;
					}
				Particles = Instantiate(_ParticleEffect,_transform.position,Quaternion.identity) as GameObject;
			    if(PlayerPrefs.GetInt("SFX") == 0)
			    {
        			AudioSource.PlayClipAtPoint(_PowerHitSound,Vector3.zero);
                }
				_TimeInterval = _MaxParticlesGenerationTime;
			    
				Instantiate(_BallGameObject,_transform.position,Quaternion.identity);
            }
	   }
	}
	
	void OnDisable()
	{
			    mbSlowParticlesSpawned = false;
        Time.timeScale = 1;
	}
}
