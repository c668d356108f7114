/*
 * Animates clouds by swapping the main texture of the assigned material every _TimeInterval
 * seconds, cycling First, Second, Third and back. Because the material asset itself is changed,
 * every renderer using it changes too.
 */
using UnityEngine;

public class CloudAnimationHomeRunDerby : MonoBehaviour {

    public Texture _Cloud, _CloudMove,_CloudMove2;
    public Material _CloudMaterials;
    public enum CloudTexture
    {
        First,
        Second,
        Third
    }
    public CloudTexture _CloudTexture;
    float mf_Time;
    public float _TimeInterval = 1f;
	// Use this for initialization
	void Start ()
    {
        mf_Time = Time.time;
	}
	
	// Update is called once per frame
	void Update () 
    {
        if ((Time.time - mf_Time) > _TimeInterval)
        {
            mf_Time = Time.time;
            // Each case shows its texture and advances to the next state. Starting at First, the
            // ticks show _Cloud, then _CloudMove, then _CloudMove2.
            switch (_CloudTexture)
            {
                case CloudTexture.First:
                    _CloudMaterials.mainTexture = _Cloud;
                    _CloudTexture = CloudTexture.Second;
                    break;
                case CloudTexture.Second:
                    _CloudMaterials.mainTexture = _CloudMove;
                    _CloudTexture = CloudTexture.Third;
                    break;
                case CloudTexture.Third:
                    _CloudMaterials.mainTexture = _CloudMove2;
                    _CloudTexture = CloudTexture.First;
                    break;
            }
        }
	}
}
