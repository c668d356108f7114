using UnityEngine;

namespace Slugfest
{
	/// <summary>
	/// Drives the batter and pitcher clips by name, so the clip names must match the Animation
	/// components.
	/// </summary>
	public class AnimationHandlerSlugFest : MonoBehaviour
	{
		#region Members

		/// <summary>
		/// Represents the singleton instance
		/// </summary>
		public static AnimationHandlerSlugFest instance;

		/// <summary>
		/// Represent the boy GameObject.
		/// </summary>
		public GameObject _BatterPlayer;

		/// <summary>
		///Represents the GameObject of pitcher
		/// </summary>
		public GameObject _PitcherPlayer;

		/// <summary>
		/// Represents the animation speed
		/// </summary>
		public float _AnimationSpeed = 3f;

		/// <summary>
		/// Represents the pitcher animation speed
		/// </summary>
		public float _PitcherAnimationSpeed = 1.1f;

		/// <summary>
		/// Represents the gameobject for setting off the anim and enabling OutConnditionOverride for
		/// determining fever on or off
		/// </summary>
		public GameObject _BatterForEffect;
		#endregion

		// Use this for initialization
		void Start()
		{
			instance = this;
			// The Hit speed is set again in BatterHitAnimation so that any change to the speed
			// field made after Start still takes effect.
			_BatterPlayer.GetComponent<Animation>()["Hit"].speed = _AnimationSpeed;
			_PitcherPlayer.GetComponent<Animation>()["pitch"].speed = _PitcherAnimationSpeed;
		}

		#region Forward_Animation

		public void BatterIdleAnimation()
		{
			_BatterPlayer.GetComponent<Animation>().CrossFade("idle");

		}
		public void BatterBackForHitAnimation()
		{
			_BatterPlayer.GetComponent<Animation>().Play("BackForHit");

		}
		public void BatterHitAnimation()
		{
			_BatterPlayer.GetComponent<Animation>()["Hit"].speed = _AnimationSpeed;
			_BatterPlayer.GetComponent<Animation>().CrossFade("Hit");
		}

		#endregion

		public void BatterWalkAnimation()
		{
			// Resets Walk to normal speed in case another script changed it.
			_BatterPlayer.GetComponent<Animation>()["Walk"].speed = 1f;
			_BatterPlayer.GetComponent<Animation>().CrossFade("Walk");

		}
		#region Reverse_Animation

		public void BatterReverseIdleAnimation()
		{
			_BatterPlayer.GetComponent<Animation>().CrossFade("idle");

		}
		public void BatterReverseBackForHitAnimation()
		{
		}
		public void BatterReverseHitAnimation()
		{
		}

		#endregion

		/// <summary>
		/// Swaps between the batter and its effect double so that exactly one of them is shown.
		/// </summary>
		public void PlayerEnable(bool pPlayerMainActive)
		{
			switch (pPlayerMainActive)
			{
				case false:
					_BatterPlayer.SetActive(false);
					_BatterForEffect.SetActive(true);
					break;

				case true:
					_BatterPlayer.SetActive(true);
					_BatterForEffect.SetActive(false);
					break;
			}
		}

		public void BatterIdleAnimationSlow()
		{
			// Uses a half-second blend, slower than the default CrossFade.
			_BatterPlayer.GetComponent<Animation>().CrossFade("idle", 0.5f);
		}
	}

}
