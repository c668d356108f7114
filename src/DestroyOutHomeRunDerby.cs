/*
 * Removes its object on the first frame more than _TimeInterval seconds (1 by default) after
 * Start.
 */
using UnityEngine;

public class DestroyOutHomeRunDerby : MonoBehaviour {

    float mfTime;
    public float _TimeInterval = 1f;
    float mX_Scale,mY_Scale;
	Transform _transform ;
    // Use this for initialization
    void Start()
    {
        _transform = transform;
        mfTime = Time.time;
        mX_Scale = _transform.localScale.x;
        mY_Scale = _transform.localScale.y;
    }

    // Update is called once per frame
    void Update()
    {
        if ((Time.time - mfTime) > _TimeInterval)
        {
            Destroy(gameObject); 
        }
    }
}
