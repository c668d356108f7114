/*
 * Makes this object pulse. After _TimeForActive seconds it grows by _speed on every axis each
 * frame. After a further _TimeForDeactive seconds it collapses to zero scale and the cycle
 * restarts.
 */
using UnityEngine;


public class CameraClickHomeRunDerby : MonoBehaviour
{
    public float _speed = 1, _TimeForActive = 10f, _TimeForDeactive = 2f;
    float mf_Time;
    Transform _transform;
    void Start()
    {
        _transform = transform;
        mf_Time = Time.time;
    }

    void Update()
    {
        if ((Time.time - mf_Time) > _TimeForActive)
        {
            // Growth is added per frame, not per second, so the peak size depends on frame rate.
            _transform.localScale = new Vector3(_transform.localScale.x + _speed, _transform.localScale.y + _speed, _transform.localScale.z + _speed);

            if ((Time.time - mf_Time) > (_TimeForActive + _TimeForDeactive))
            {
                _transform.localScale = Vector3.zero;
                mf_Time = Time.time;
            }
        }

    }
}
