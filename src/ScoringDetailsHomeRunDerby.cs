using UnityEngine;

/// <summary>
/// After _TimeInterval seconds it moves up by 10 units every frame, with no time scaling and no
/// stop.
/// </summary>
public class ScoringDetailsHomeRunDerby : MonoBehaviour {

	private float mfStartTime;
	public TextMesh _Score; 
	private Transform _transform;
	public float _TimeInterval = 2.0f;
	// Use this for initialization
	void Start () {
		mfStartTime = Time.time;
		_transform = transform;
	}
	
	// Update is called once per frame
	void Update () {
		if(Time.time - mfStartTime > _TimeInterval)
		{
			_transform.Translate(0,10,0);
		}
	}
}
