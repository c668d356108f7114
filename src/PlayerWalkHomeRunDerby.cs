/*
 * Walks the player toward _PlayerPositionObject until its x coordinate passes the target's, then
 * snaps it into place, starts the slow idle animation and turns itself off. On start it also sets
 * the materials of the player, the bat and their effect copies from saved preferences. Other
 * scripts reach it through the static instance, which is set in Start.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

public class PlayerWalkHomeRunDerby : MonoBehaviour {

	private float mfTime;
	public Transform _PlayerPositionObject;
	public Walk _walk;
	private Transform _transform;
	private Vector3 mvWalkVelocity;
	
	public static PlayerWalkHomeRunDerby instance;

	public enum Walk
	{
		WalkEnable,
		WalkDisable,
		SetPosition
	}
	private float mfDistance;

	[SerializeField] private GameObject _PlayerObject;
	[SerializeField] private GameObject _BatTexture;
	[SerializeField] private GameObject _EffectPlayerObject;
	[SerializeField] private GameObject _EffectBatTexture;
	
	public Material[] _PlayerMaterials; 
	public Material[] _BarMaterials; 
	// Use this for initialization
	void Start () 
	{
		_transform = transform;
		mfDistance = 0.01f;

		instance = this;

		// Only the x part of this scaled direction is used. A target straight along world x gives
		// 0.7 units per second, and one straight along z gives zero.
		mvWalkVelocity = (_PlayerPositionObject.position - _transform.position).normalized * 0.7f;
		ChangePlayerTexture();
		ChangePlayerBatTexture();
	}
	
	// Update is called once per frame
	void Update () {
	    if(_walk == Walk.WalkEnable)
	    {
	        // Keeps walking while the player is less than 0.01 past the target in x. For example,
	        // at x 4.995 with the target at 5 it still moves, and at 5.01 it stops.
	        if(_transform.position.x - _PlayerPositionObject.position.x < mfDistance)
	        {
	            _transform.Translate(0, 0, mvWalkVelocity.x * Time.deltaTime);
	        }
			else
			{
				_walk = Walk.WalkDisable;
				AnimationHandlerHomeRunDerby.instance.BatterIdleAnimationSlow();
				// Snapping removes any overshoot from the last frame's step. Disabling the
				// component stops Update, so the walk runs only once unless the component is
				// enabled again.
				_transform.position = _PlayerPositionObject.position;
				enabled = false;
			}
	    }
	    else if(_walk == Walk.WalkDisable)
	    {
	        
	    }
		else if (_walk == Walk.SetPosition)
		{
			
		}
	}

	public void ChangePlayerTexture()
	{
		// GetInt gives 0 for an unset key, so a new player gets material 0. Values 0 and 1 share
		// material 0, a value n from 2 to 6 uses index n-1, and any other value leaves the
		// materials unchanged. Value 6 needs six entries in the array.
		switch (PlayerPrefs.GetInt("PlayerTexture"))
		{
			case 0:
				_PlayerObject.GetComponent<Renderer>().material = _PlayerMaterials[0];
				_EffectPlayerObject.GetComponent<Renderer>().material = _PlayerMaterials[0];
				break;
			case 1:
				_PlayerObject.GetComponent<Renderer>().material = _PlayerMaterials[0];
				_EffectPlayerObject.GetComponent<Renderer>().material = _PlayerMaterials[0];
				break;
			case 2:
				_PlayerObject.GetComponent<Renderer>().material = _PlayerMaterials[1];
				_EffectPlayerObject.GetComponent<Renderer>().material = _PlayerMaterials[1];
				break;
			case 3:
				_PlayerObject.GetComponent<Renderer>().material = _PlayerMaterials[2];
				_EffectPlayerObject.GetComponent<Renderer>().material = _PlayerMaterials[2];
				break;
			case 4:
				_PlayerObject.GetComponent<Renderer>().material = _PlayerMaterials[3];
				_EffectPlayerObject.GetComponent<Renderer>().material = _PlayerMaterials[3];
				break;
			case 5:
				_PlayerObject.GetComponent<Renderer>().material = _PlayerMaterials[4];
				_EffectPlayerObject.GetComponent<Renderer>().material = _PlayerMaterials[4];
				break;
			case 6:
				_PlayerObject.GetComponent<Renderer>().material = _PlayerMaterials[5];
				_EffectPlayerObject.GetComponent<Renderer>().material = _PlayerMaterials[5];
				break;
		}
	}

	public void ChangePlayerBatTexture()
	{
		// Uses the same mapping as the player texture, applied to the bat and its effect copy from
		// _BarMaterials.
		switch(PlayerPrefs.GetInt("PlayerBatTexture"))
		{
			case 0:
				_BatTexture.GetComponent<Renderer>().material = _BarMaterials[0];
				_EffectBatTexture.GetComponent<Renderer>().material = _BarMaterials[0];
				break;
			case 1:
				_BatTexture.GetComponent<Renderer>().material = _BarMaterials[0];
				_EffectBatTexture.GetComponent<Renderer>().material = _BarMaterials[0];
				break;
			case 2:
				_BatTexture.GetComponent<Renderer>().material = _BarMaterials[1];
				_EffectBatTexture.GetComponent<Renderer>().material = _BarMaterials[1];
				break;
			case 3:
				_BatTexture.GetComponent<Renderer>().material = _BarMaterials[2];
				_EffectBatTexture.GetComponent<Renderer>().material = _BarMaterials[2];
				break;
			case 4:
				_BatTexture.GetComponent<Renderer>().material = _BarMaterials[3];
				_EffectBatTexture.GetComponent<Renderer>().material = _BarMaterials[3];
				break;
			case 5:
				_BatTexture.GetComponent<Renderer>().material = _BarMaterials[4];
				_EffectBatTexture.GetComponent<Renderer>().material = _BarMaterials[4];
				break;
			case 6:
				_BatTexture.GetComponent<Renderer>().material = _BarMaterials[5];
				_EffectBatTexture.GetComponent<Renderer>().material = _BarMaterials[5];
				break;
		}
	}
}
