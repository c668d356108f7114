/*
 * Grows the object's scale evenly on every axis by _Speed units per second and destroys the object
 * _DestroyTime seconds after Start; for example, at 20 per second a scale of 1 reaches about 41
 * after two seconds.
 */
using UnityEngine;

namespace Slugfest
{
    public class ParticleEffectSlugFest : MonoBehaviour
    {
        public float _TimeInterval = 2;
        private float _Speed = 20;
        public float _DestroyTime = 2;

        private float mf_Time;
        private Transform _transform;

        private Vector3 mScaleFactor;

        private float mfXScale;
        private float mfYScale;
        private float mfZScale;

        private float mfGrowth;

        void Start()
        {
            _transform = transform;
            mf_Time = Time.time;
        }

        void Update()
        {
            // The growth is added each frame and scaled by deltaTime, so the rate per second is
            // the same at any frame rate.
            mfGrowth = _Speed * Time.deltaTime;

            mfXScale = _transform.localScale.x + mfGrowth;

            mfYScale = _transform.localScale.y + mfGrowth;

            mfZScale = _transform.localScale.z + mfGrowth;

            mScaleFactor.Set(mfXScale, mfYScale, mfZScale);

            _transform.localScale = mScaleFactor;

            if (Time.time - mf_Time > _DestroyTime)
            {
                Destroy(gameObject);
            }
        }
    }

}
