/*
 * Plays batter and pitcher animations by crossfading clips on their Animation components, and
 * pauses or resumes the game through time scale. Start registers the component as the static
 * instance, subscribes to the event manager's pause and resume events, and sets clip speeds.
 * Reaction methods pick one of two clips at random. GamePause saves Time.timeScale before zeroing
 * it, and GameResume restores the saved value, so each resume relies on the pause before it.
 */
using UnityEngine;
using System.Xml.Serialization;

public class AnimationHandlerHomeRunDerby : MonoBehaviour {

	
	public GameObject _BatterPlayer;
	public GameObject _PitcherPlayer;
	
	/// <summary>
	/// Set in Start, so it is null until this component has started, and a later Start overwrites
	/// it.
	/// </summary>
	public static AnimationHandlerHomeRunDerby instance;
	
	public float _AnimationSpeed = 3.0f;
	public float _PitcherAnimationSpeed = 1.1f;
	
	
	public GameObject _BatterForEffect;
	
	public SadAnimation _SadAnimation;
	
	/// <summary>
	/// Holds the time scale that was in effect when GamePause last ran.
	/// </summary>
	private float mfSavedTimeScale;
	
	// Use this for initialization
	void Start () {
	
		instance = this;
		
		// EventManagerHomeRunDerby.instance must already be assigned when this Start runs, or the
		// subscription throws.
		EventManagerHomeRunDerby.instance.GamePause += new EventManagerHomeRunDerby.GameEvent(GamePause);
		EventManagerHomeRunDerby.instance.GameResume += new EventManagerHomeRunDerby.GameEvent(GameResume);
		
		
		// Speed is a playback multiplier, so 3.0 plays the Hit clip three times faster than
		// authored.
		_BatterPlayer.GetComponent<Animation>()["Hit"].speed = _AnimationSpeed;
		
		_BatterPlayer.GetComponent<Animation>()["test"].speed = 0.7f;
		
		
		_PitcherPlayer.GetComponent<Animation>()["pitch"].speed = _PitcherAnimationSpeed;
		_PitcherPlayer.GetComponent<Animation>()["pitch"].speed = _PitcherAnimationSpeed;

		
	}
	
	#region Batter Animation
	
	
	public void BatterIdleAnimation()
	{
		
		
		_BatterPlayer.GetComponent<Animation>().CrossFade("idle",0.5f);
		
		
	}
	
	
	public void BatterBackForHitAnimation()
	{
		
		_BatterPlayer.GetComponent<Animation>().CrossFade("BackForHit");
		
		
	}
	
	public void BatterHitAnimation()
	{
		
		// The speed is set again on every hit, so a changed _AnimationSpeed takes effect on the
		// next swing.
		_BatterPlayer.GetComponent<Animation>()["Hit"].speed = _AnimationSpeed;
		_BatterPlayer.GetComponent<Animation>().CrossFade("Hit");
		
		
	}
	
	
	public void BatterWalkAnimation()	
	{
		
		_BatterPlayer.GetComponent<Animation>()["Walk"].speed = 1.0f;
		_BatterPlayer.GetComponent<Animation>().CrossFade("Walk");
		
		
	}
	
	
	public void BatterReverseIdleAnimation()
	{
		
		
		_BatterPlayer.GetComponent<Animation>().CrossFade("idle",0.5f);
		
		
	}
	
	
	public void BatterReverseBackForHitAnimation()
	{
		
		
	}
	
	public void BatterReverseHitAnimation()
	{
		
	}
	
	public void BatterGoodReaction()
	{
		
		// With int arguments the upper bound is excluded, so this returns 0 or 1 with equal odds.
		switch (Random.Range(0,2)) {
		
		case 0:
			_BatterPlayer.GetComponent<Animation>().CrossFade("celebration");
			
			break;
		case 1:
			_BatterPlayer.GetComponent<Animation>().CrossFade("VaryHappyBatsMan");
			
			break;
		}
		
		
	}
	
	
	
	public void BatterBadReaction()
	{
		
		
		
		
		switch (Random.Range(0,2)) {
			
		case 0:
			
			// WithOutHitAnimation plays "test" at once and queues the sad clip to fade in after it
			// ends, while AfterHitAnimation fades straight from the current clip.
			switch (_SadAnimation) {
				
				case SadAnimation.WithOutHitAnimation:
					
					_BatterPlayer.GetComponent<Animation>().Play("test");
					_BatterPlayer.GetComponent<Animation>().CrossFadeQueued("sad");
					break;
					
				case SadAnimation.AfterHitAnimation:
					
					_BatterPlayer.GetComponent<Animation>().CrossFade("sad");
					break;
					
			}
			
			break;
			
		case 1:
			switch (_SadAnimation) {
				
				case SadAnimation.WithOutHitAnimation:
					
					_BatterPlayer.GetComponent<Animation>().Play("test");
					_BatterPlayer.GetComponent<Animation>().CrossFadeQueued("VerySadBatsMan");
					break;
					
				case SadAnimation.AfterHitAnimation:
					
					_BatterPlayer.GetComponent<Animation>().CrossFade("VerySadBatsMan");
					break;
					
			}
			
			break;
			
		}
		

	}
	
	#endregion
	
	#region Pitcher Animation
	
	public void PitcherAnimation()
	{
		
		// Queued, so the pitch starts only after the clip that is playing now finishes.
		_PitcherPlayer.GetComponent<Animation>().CrossFadeQueued("pitch");
		
	}
	
	public void PitcherGoodReaction()
	{
		
		
		switch (Random.Range(0,2)) {
			
		case 0:
			_PitcherPlayer.GetComponent<Animation>().CrossFadeQueued("celebration");
			break;
			
		case 1:
			
			_PitcherPlayer.GetComponent<Animation>().CrossFadeQueued("VeryHappy");
			break;
		}
		
	}
	
	public void PitcherBadReaction()
	{
		
		
		
		
		switch (Random.Range(0,2)) {
			
		case 0:
			_PitcherPlayer.GetComponent<Animation>().CrossFade("sad1");
			break;
			
		case 1:
			
			_PitcherPlayer.GetComponent<Animation>().CrossFade("sad2");
			break;
		}
		
	}
	#endregion
	
	
	public void PlayerEnable(bool pPlayerMainActive)
	{
		
		// A bool's hash code is 1 for true and 0 for false, so true shows the main batter and
		// hides the effect batter, and false does the reverse.
		switch (pPlayerMainActive.GetHashCode()) {
			
		case 0:
			_BatterPlayer.SetActive(false);
			_BatterForEffect.SetActive(true);
			
			break;
			
		case 1:
			_BatterPlayer.SetActive(true);
			_BatterForEffect.SetActive(false);
			
			break;
			
		}
		
			
		
	}
	
	
	public void BatterIdleAnimationSlow()
	{
		
		
		_BatterPlayer.GetComponent<Animation>().CrossFade("idle",0.5f);
		
		
	}
	
	
	private void GamePause()
	{
		
		
		mfSavedTimeScale = Time.timeScale;
		// A scale of 0 stops scaled time, which freezes time-driven animation and movement until
		// the resume.
		Time.timeScale = 0;
		
	}
	
	private void GameResume()
	{
		
		Time.timeScale = mfSavedTimeScale;
		
	}
	
	public enum SadAnimation
	{
		WithOutHitAnimation,
		AfterHitAnimation
	}
}
