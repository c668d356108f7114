/*
 * Drives the camera effect chosen by _CameraEffect. SlowEffect spins the object at 40 degrees per
 * second around y and spawns _SlowParticles once per enable. ParticleEffect snaps the yaw in
 * 45-degree steps every _TimeInterval seconds, and each step replaces the previous particle object
 * and plays _PowerHitSound.
 */
using UnityEngine;

namespace Slugfest
{
    public class RotateCameraSlugFest : MonoBehaviour
    {
        public enum CameraEffect
        {
            SlowEffect,
            ParticleEffect,
        }
        public CameraEffect _CameraEffect;
        private float mfTime;
        private int CameraAngleMultipliyer; public float _TimeInterval = 1;
        public GameObject _ParticleEffect;
        public GameObject _SlowParticles;
        private GameObject Particles;
        private Transform _transform;
        public AudioClip _PowerHitSound;

        private bool  mbSlowParticlesSpawned;
        void Start()
        {

            _transform = transform;
        }

        private void Update()
        {
            if (_CameraEffect == CameraEffect.SlowEffect)
            {
                _transform.Rotate(0, -40 * Time.deltaTime, 0);
                // OnDisable clears this flag, so enabling the object again spawns the slow
                // particles once more.
                if (mbSlowParticlesSpawned == false)
                {
                    Instantiate(_SlowParticles, _transform.position, Quaternion.identity);
                }

                mbSlowParticlesSpawned = true;

            }
            else
            {
                if ((Time.time - mfTime) > _TimeInterval)
                {
                    if (Particles != null)
                        Destroy(Particles);

                    mfTime = Time.time;
                    // mfTime starts at 0, so the first step fires as soon as Time.time passes
                    // _TimeInterval. The multiplier is not reset here, so successive steps set the
                    // yaw to 0, -45, -90 and so on.
                    _transform.eulerAngles = new Vector3(0, -45 * CameraAngleMultipliyer, 0);
                    CameraAngleMultipliyer++;
                    Particles = Instantiate(_ParticleEffect, _transform.position, Quaternion.identity) as GameObject;
                    AudioSource.PlayClipAtPoint(_PowerHitSound, Vector3.zero);
                }
            }
        }

        void OnDisable()
        {
            mbSlowParticlesSpawned = false;
        }
    }

}
