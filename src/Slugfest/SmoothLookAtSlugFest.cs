/*
 * Turns the camera toward a moving ball while the game manager's CameraLookAt is LookAt. For the
 * first _TimeInterval seconds after enable it aims slightly behind the ball along its velocity.
 * After that a damping term that grows every frame shifts the aim forward, and game time is
 * doubled once. NormalLookAt turns faster, while NormalBackLookAt turns slowly and also rises
 * along its local y.
 */
using UnityEngine;

namespace Slugfest
{
    public class SmoothLookAtSlugFest : MonoBehaviour
    {
        public Transform target;
        private float mfTime;
        public BallControlsSlugFest _BallControls;

        private Quaternion rotation;

        /// <summary>
        /// Grows by _IncreseDamping every frame after the first interval, and OnEnable restores it
        /// to the inspector value.
        /// </summary>
        public float damping = 6.0f;
        private float mfInitialDamping;
        public float _IncreseDamping = 0.01f;
        public float _TimeInterval = 0.5f;

        public enum CameraFollowCondition
        {
            NormalLookAt,
            NormalBackLookAt,
        }
        public CameraFollowCondition _CameraFollowCondition;

        private Transform _transform;

        private bool mbTimeSpedUp;
        void Update()
        {
            if (_CameraFollowCondition == CameraFollowCondition.NormalLookAt)
            {
                if (target && GameManagerSlugFest.instance._CameraLookAt == GameManagerSlugFest.CameraLookAt.LookAt)
                {
                    if ((Time.time - mfTime) < _TimeInterval)
                    {
                        // The target needs a Rigidbody. Subtracting the normalized velocity times
                        // 20 times deltaTime aims about a third of a unit behind the ball at 60
                        // fps, and a Slerp factor of 5 times deltaTime closes about 8 percent of
                        // the turn each frame.
                        rotation = Quaternion.LookRotation(target.position - target.GetComponent<Rigidbody>().velocity.normalized * 20 * Time.deltaTime - _transform.position);

                        _transform.rotation = Quaternion.Slerp(_transform.rotation, rotation, Time.deltaTime * 5.0f);
                    }
                    else
                    {
                        damping += _IncreseDamping;
                        // The net offset along the velocity is damping minus 20, times deltaTime.
                        // With damping at 6 the camera still aims behind the ball, and it aims
                        // ahead only after damping passes 20, which takes 1400 frames at 0.01 per
                        // frame.
                        rotation = Quaternion.LookRotation(target.position - target.GetComponent<Rigidbody>().velocity.normalized * 20 * Time.deltaTime + target.GetComponent<Rigidbody>().velocity.normalized * damping * Time.deltaTime - _transform.position);
                        _transform.rotation = Quaternion.Slerp(_transform.rotation, rotation, Time.deltaTime * 5.0f);

                        if (mbTimeSpedUp == false)
                        {
                            // Time.timeScale is global, so all scaled time runs twice as fast
                            // until something sets it back, as the outer wall does when a ball
                            // leaves.
                            Time.timeScale = 2;
                            mbTimeSpedUp = true;
                        }


                    }
                }
            }
            else if (_CameraFollowCondition == CameraFollowCondition.NormalBackLookAt)
            {
                if (target && GameManagerSlugFest.instance._CameraLookAt == GameManagerSlugFest.CameraLookAt.LookAt)
                {
                    if ((Time.time - mfTime) < _TimeInterval)
                    {
                        // The back view uses an offset of 2 instead of 20 and a turn factor of 1,
                        // and it rises 10 units per second along local y during the first interval
                        // and 5 after it.
                        rotation = Quaternion.LookRotation(target.position - target.GetComponent<Rigidbody>().velocity.normalized * 2 * Time.deltaTime - transform.position);

                        _transform.rotation = Quaternion.Slerp(_transform.rotation, rotation, Time.deltaTime * 1);
                        _transform.Translate(0, 10 * Time.deltaTime, 0);
                    }
                    else
                    {
                        damping += _IncreseDamping;
                        rotation = Quaternion.LookRotation(target.position - target.GetComponent<Rigidbody>().velocity.normalized * 2 * Time.deltaTime + target.GetComponent<Rigidbody>().velocity.normalized * damping * Time.deltaTime - _transform.position);
                        _transform.rotation = Quaternion.Slerp(_transform.rotation, rotation, Time.deltaTime * 1);

                        if (mbTimeSpedUp == false)
                        {
                            Time.timeScale = 2;
                            mbTimeSpedUp = true;
                        }

                        _transform.Translate(0, 5 * Time.deltaTime, 0);
                    }
                }
            }
        }

        void Awake()
        {
            mfTime = Time.time;
            // Awake stores the inspector damping so that OnEnable can restore it; Awake runs
            // before the first OnEnable.
            mfInitialDamping = damping;
            _transform = transform;
        }

        void OnEnable()
        {
            // Enabling and disabling both set the shared state to LookAt, so the next look-at
            // camera aims from its first frame.
            GameManagerSlugFest.instance._CameraLookAt = GameManagerSlugFest.CameraLookAt.LookAt;
            mfTime = Time.time;
            damping = mfInitialDamping;
            mbTimeSpedUp = false;
        }

        void OnDisable()
        {
            GameManagerSlugFest.instance._CameraLookAt = GameManagerSlugFest.CameraLookAt.LookAt;
        }

    }


}
