using UnityEngine;

public class AutoDestroyHomeRunDerby : MonoBehaviour {

	public float _TimeInterval = 2.0f;

	private float mfTime;
	// Use this for initialization
	void Start () {
	
		mfTime = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
	
		// Time.time is scaled, so the countdown stops while the game is paused.
		if(Time.time - mfTime > _TimeInterval)
		{
			Destroy(gameObject);
		}
		
	}
}
