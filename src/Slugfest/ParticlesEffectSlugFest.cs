/*
 * Destroys its object _DestroyTime seconds after Start. Until then mbBalThrow is true during the
 * last 0.1 seconds of each _TimeInterval cycle and is cleared when the cycle restarts.
 */
using UnityEngine;

namespace Slugfest
{
    public class ParticlesEffectSlugFest : MonoBehaviour
    {
        public GameObject _Particle;
        private float mfTime;
        public float _TimeInterval;
        public float _DestroyTime = 2f;

        private float mfStartTime;

        private GameObject Particles;
        private Transform _transform;

        [SerializeField]
        private Transform _BallGameObject;

        private bool mbBalThrow;

        void Start()
        {
            mfStartTime = Time.time;
            _transform = transform;
            mfTime = Time.time;
        }

        void Update()
        {

            // For example, with _TimeInterval at 1 the flag turns on once more than 0.9 s has
            // passed, and the first check past 1 s clears it and restarts the cycle, in the same
            // frame if one frame covers both points.
            if (Time.time - mfTime > _TimeInterval - .1f && mbBalThrow == false)
            {
                mbBalThrow = true;
            }

            if (Time.time - mfTime > _TimeInterval)
            {
                mbBalThrow = false;
                mfTime = Time.time;
            }

            if (Time.time - mfStartTime > _DestroyTime)
            {
                Destroy(gameObject);
            }

        }
    }
}
