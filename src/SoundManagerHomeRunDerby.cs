/*
 * Plays one-shot sound effects and toggles a background sound object, gated by the integer
 * PlayerPrefs key "SFX", where 0 lets sounds play and 1 silences them. Other scripts reach it
 * through the static instance. Each effect is played through AudioSource.PlayClipAtPoint at the
 * world origin, which creates a temporary source per call, so overlapping calls do not cut each
 * other off.
 */
using UnityEngine;
public class SoundManagerHomeRunDerby : MonoBehaviour {
public static SoundManagerHomeRunDerby instance;	
	//CollisionSound
	public AudioClip _GlassBreckSound;
	//MultiplerSound
	public AudioClip _MultiplerSound;


	public AudioClip _HitSoundFirst;

	public AudioClip _HitSoundSecond;

	public AudioClip _PublicGoodHitSoundFirst;

	public AudioClip _PublicGoodHitSoundSecond;

	public AudioClip _PublicBadHitSoundFirst;

	public AudioClip _PublicBadHitSoundSecond;

	public AudioClip _PopUpSound;
	//SoundManager
	public GameObject _GamePlayBgSfX;
	public AudioClip pickup;

	public AudioClip _ScorepopupSound;

	public AudioClip _CoinAdditionSound;
	void Start ()
	{
		// Assigned in Start, not Awake, so code that runs before this component starts sees
		// instance as null.
		instance=this;
	}	
	public void GlassSound()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so effects play until SFX is stored as
		// 1; an unassigned clip is skipped silently.
		if(_GlassBreckSound!=null&&PlayerPrefs.GetInt("SFX")==0)
		{
			AudioSource.PlayClipAtPoint(_GlassBreckSound,Vector3.zero,2.0f);
		}
	}
		public void MultiplerSoundEffect()
	{
		if(_MultiplerSound!=null&&PlayerPrefs.GetInt("SFX")==0)
		{
			AudioSource.PlayClipAtPoint(_MultiplerSound,Vector3.zero,2.0f);
		}
	}
		public void HitSoundFirst()
	{
		if(_HitSoundFirst!=null&&PlayerPrefs.GetInt("SFX")==0)
		{
			AudioSource.PlayClipAtPoint(_HitSoundFirst,Vector3.zero,2.0f);
		}
	}
		public void HitSoundSecond()
	{
		if(_HitSoundSecond!=null&&PlayerPrefs.GetInt("SFX")==0)
		{
			AudioSource.PlayClipAtPoint(_HitSoundSecond,Vector3.zero,2.0f);
		}
	}
		public void PublicGoodHitSoundFirst()
	{
		if(_PublicGoodHitSoundFirst!=null&&PlayerPrefs.GetInt("SFX")==0)
		{
			AudioSource.PlayClipAtPoint(_PublicGoodHitSoundFirst,Vector3.zero,2.0f);
		}
	}
		public void PublicGoodHitSoundSecond()
	{
		if(_PublicGoodHitSoundSecond!=null&&PlayerPrefs.GetInt("SFX")==0)
		{
			AudioSource.PlayClipAtPoint(_PublicGoodHitSoundSecond,Vector3.zero,2.0f);
		}
	}
		public void PublicBadHitSoundFirst()
	{
		if(_PublicBadHitSoundFirst!=null&&PlayerPrefs.GetInt("SFX")==0)
		{
			AudioSource.PlayClipAtPoint(_PublicBadHitSoundFirst,Vector3.zero,2.0f);
		}
	}
		public void PublicBadHitSoundSecond()
	{
		if(_PublicBadHitSoundSecond!=null&&PlayerPrefs.GetInt("SFX")==0)
		{
			AudioSource.PlayClipAtPoint(_PublicBadHitSoundSecond,Vector3.zero,2.0f);
		}
	}


		public void PublicPopUpSound()
	{
		if(_PopUpSound!=null&&PlayerPrefs.GetInt("SFX")==0)
		{
			AudioSource.PlayClipAtPoint(_PopUpSound,Vector3.zero,2.0f);
		}
	}
	void Update()
	{




	}






	public void BGSFXSound()
	{
		// Only 0 and 1 change the object; any other stored value leaves its active state as it
		// was.
		switch(PlayerPrefs.GetInt("SFX"))
		{
		case 0:
			_GamePlayBgSfX.SetActive(true);
break;
		case 1:
			_GamePlayBgSfX.SetActive(false);
			break;			


		}

	}
		public void SfxSwitch()
		{
		// Unlike the methods above, this and the next two play without a null check on the clip
		// and at the default volume.
		switch(PlayerPrefs.GetInt("SFX"))
		{
		case 0:
			AudioSource.PlayClipAtPoint(pickup,Vector3.zero);        	        
			break;
	case 1:
			break;			
			}
			
		}
	public void ScorepopupSound()
	{
		switch(PlayerPrefs.GetInt("SFX"))
		{
		case 0:
			AudioSource.PlayClipAtPoint(_ScorepopupSound,Vector3.zero);        	        
			break;
		case 1:
			break;			
		}

	}
		public void CoinAdditionSound()
	{
		switch(PlayerPrefs.GetInt("SFX"))
		{
		case 0:
			AudioSource.PlayClipAtPoint(_CoinAdditionSound,Vector3.zero);        	        
			break;
		case 1:
			break;			
		}

	}

	public void RaiseVolumeAtPause(bool praisevolume)
	{

		// true sets the background source to full volume, false to 0.4; the AudioSource is looked
		// up on each call, so _GamePlayBgSfX must carry one.
		if(praisevolume)
		{
			_GamePlayBgSfX.GetComponent<AudioSource>().volume = 1.0f;
		}
		else
		{
			_GamePlayBgSfX.GetComponent<AudioSource>().volume = 0.4f;			
		}
	}
}
