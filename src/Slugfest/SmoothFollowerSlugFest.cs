/*
 * Keeps a camera looking at _Target while the game manager's follow flag is on, and keeps
 * _SecondGameobject at the camera's position aimed at the same target. Once _TimeInterval has
 * passed since enable, _CameraEulerAngle rises by 0.15 each frame until it reaches 70; before
 * that, the distance and direction to the target are sampled. With _VideoCamera set, enabling
 * copies the other follower's target and places this camera 20 units along negative x from
 * _SecondryCamera, with the same rotation.
 */
using UnityEngine;
namespace Slugfest
{
    public class SmoothFollowerSlugFest : MonoBehaviour
    {
        public Transform _Target;
        public Transform _VelocityObject;
        public Transform _SecondGameobject;
        public enum CameraFollow
        {
            Follow,
            NotFollow,
        }
        public CameraFollow _CameraFollow;

        public float _InitialSpeed = 1f;
        public float _FinalSpeed = 5f;
        public float _InitialToFinalSpeed = 2f;
        public float _TimeInterval = .1f;

        private Transform _transform;

        private float mfSpeed;
        private Vector3 mvBallVelocityDirection;
        private float mfTime;
        public float _CameraEulerAngle;
        private int j = 10;
        private float mfDistance;
        private Vector3 mvDirection;

        private Vector3 mvBallVelocityDir;
        public bool _VideoCamera;
        public SmoothFollowerSlugFest _SmoothFollower;
        private float i;

        public Transform _SecondryCamera;
        void Awake()
        {
            _transform = transform;
            mfTime = Time.time;
        }

        void Update()
        {
            // Nothing is updated while following is off or no target is set, including the helper
            // object.
            if (GameManagerSlugFest.instance._CameraFollow == false || _Target == null)
                return;

            _SecondGameobject.position = _transform.position;
            _SecondGameobject.LookAt(_Target);

            // At 0.15 per frame the angle needs 467 frames to pass 70 and stops at about 70.05.
            if ((Time.time - mfTime) > _TimeInterval)
            {
                if (_CameraEulerAngle < 70)
                {
                    _CameraEulerAngle += .15f;
                }

            }
            else
            {
                mfDistance = Vector3.Distance(_Target.position, _transform.position);
                mvDirection = (_Target.position - _transform.position).normalized;

            }
            _transform.LookAt(_Target.position);

        }


        /// <summary>
        /// Enabling restarts the timer and the angle, so each enable begins a fresh ramp.
        /// </summary>
        void OnEnable()
        {
            mfTime = Time.time;
            _CameraEulerAngle = 0;
            if (_VideoCamera)
            {
                _Target = _SmoothFollower.GetComponent<SmoothFollowerSlugFest>()._Target;
                _transform.position = _SecondryCamera.position - new Vector3(20, 0, 0);
                _transform.eulerAngles = _SecondryCamera.eulerAngles;
            }
        }
    }

}
