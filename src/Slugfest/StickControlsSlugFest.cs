/*
 * Moves a bat from the device's tilt. Every _TimeInterval seconds it samples the gyroscope's
 * gravity vector and turns the change since the last sample into x and y steps, keeping the bat
 * inside the box set by the min and max values. Gravity x drives x, and gravity y or gravity z
 * drives y, depending on the mode. The mode is chosen each frame from the acceleration reading.
 */
using UnityEngine;

namespace Slugfest
{
    public class StickControlsSlugFest : MonoBehaviour
    {
        public float _MaxXDifference = .01f;
        public float _MaxYDifference = .01f;
        public float _MaxZDifference = .01f;

        private float xSaveControls = .1f;
        private float ySaveControls = .1f;
        private float zSaveControls = .1f;

        private Vector3 mvStickPrePosition;
        private Vector3 mvRestetStickValue;

        private Transform _transform;

        public float _XMinValue;
        public float _XMaxValue;
        public float _YMinValue;
        public float _YMaxValue;
        public float _TimeInterval = 0.01f;
        public float _MinNotEffectedDiffrence = .001f;

        public GUIText _X;
        public GUIText _Y;
        public GUIText _Z;

        private float mfXVariance;
        private float mfYVariance;

        public float _Speed = 2000;

        private float testx;
        private float testy;
        private int i;
        private float mfLastSampleTime;

        public enum CollisionStay
        {
            NotContacts,
            Contacts,
        }

        /// <summary>
        /// Set to NotContacts by the outer wall when a ball goes out.
        /// </summary>
        public CollisionStay _CollisionStay;

        public enum CollisionWithBase
        {
            NotContacts,
            Contacts,
        }

        public CollisionWithBase _CollisionWithBase;

        private float preX;
        private float postX;
        private float XDifference;

        private float preY;
        private float postY;
        private float YDifference;

        private float preZ;
        private float postZ;
        private float ZDifference;

        public enum AcceControls
        {
            YControls,
            ZControls,

        }
        public AcceControls _AcceControls;

        public float _XDifference;
        public float _YDifference;
        private float mfTime;

        private float mfXStep;
        private float mfYStep;

        private float x;
        private float y;
        void Start()
        {
            _transform = transform;
            mvStickPrePosition = _transform.position;
            mvRestetStickValue = _transform.position;
            mfTime = Time.time;
            Input.gyro.enabled = true;
            // The first sample compares with the tilt at start, so the bat does not jump.
            postX = Input.gyro.gravity.x;
            postY = Input.gyro.gravity.y;
            postZ = Input.gyro.gravity.z;
        }

        void Update()
        {
            // Sampling is rate-limited, and since mfLastSampleTime starts at 0 the first sample
            // comes once Time.time passes _TimeInterval.
            if ((Time.time - mfLastSampleTime) > _TimeInterval)
            {
                mfLastSampleTime = Time.time;
                preX = postX;
                postX = Input.gyro.gravity.x;
                XDifference = postX - preX;

                if (_AcceControls == AcceControls.YControls)
                {
                    // The axis not in use has its pre and post values both set to the current
                    // reading, so after a mode switch the first difference is the change since the
                    // last sample and not since that axis was last used.
                    preZ = Input.gyro.gravity.z;
                    postZ = Input.gyro.gravity.z;
                    preY = postY;
                    postY = Input.gyro.gravity.y;
                    YDifference = postY - preY;
                    // For example, a gravity y change of 0.02 with _Speed at 2000 and 60 fps gives
                    // a variance of about 0.67, and after the division by 10 a step of about 0.067
                    // units.
                    mfYVariance = YDifference * _Speed * Time.deltaTime;
                }
                else
                {
                    preY = Input.gyro.gravity.y;
                    postY = Input.gyro.gravity.y;
                    preZ = postZ;
                    postZ = Input.gyro.gravity.z;
                    ZDifference = postZ - preZ;
                    // Z mode negates the z change, so a drop in gravity z moves the bat up.
                    mfYVariance = -ZDifference * _Speed * Time.deltaTime;
                }

                mfXVariance = XDifference * _Speed * Time.deltaTime;
                x = _transform.position.x;
                y = _transform.position.y;

                // Movement is allowed inside the open range, or outside it only when the step
                // points back toward the range, so the bat can overshoot a bound by one step and
                // then stop. At exactly a bound none of the conditions holds, and that axis stays
                // where it is.
                if ((_transform.position.x > _XMinValue && _transform.position.x < _XMaxValue) ||
                    (_transform.position.x < _XMinValue && mfXVariance > 0) ||
                    (_transform.position.x > _XMaxValue && mfXVariance < 0))
                {
                    // A variance of at most _MinNotEffectedDiffrence gives a step of zero, so tiny
                    // tilt changes do not move the bat.
                    if (Mathf.Abs(mfXVariance) > _MinNotEffectedDiffrence)
                    {
                        mfXStep = mfXVariance / 10;
                    }
                    else
                    {
                        mfXStep = 0;
                    }
                    // x becomes the current x plus mfXStep, unless the step is larger than 5000
                    // times deltaTime, in which case MoveTowards limits it.
                    x = Mathf.MoveTowards(_transform.position.x, _transform.position.x + mfXStep, 5000 * Time.deltaTime);
                }
                if ((_transform.position.y > _YMinValue && _transform.position.y < _YMaxValue) ||
                       (_transform.position.y < _YMinValue && mfYVariance > 0) ||
                       (_transform.position.y > _YMaxValue && mfYVariance < 0))
                {
                    if (Mathf.Abs(mfYVariance) > _MinNotEffectedDiffrence)
                    {
                        mfYStep = mfYVariance / 10;
                    }
                    else
                    {
                        mfYStep = 0;
                    }

                    y = Mathf.MoveTowards(_transform.position.y, _transform.position.y + mfYStep, 5000 * Time.deltaTime);
                }
                // If an axis was blocked this sample, x or y keeps the bat's current place.
                _transform.position = new Vector3(x, y, _transform.position.z);
            }
            // The mode is checked every frame, outside the sampling gate, so it can change between
            // samples and the next sample uses the new axis.
            if (Input.acceleration.y < -.5f)
            {
                _AcceControls = AcceControls.ZControls;
            }
            else
            {
                _AcceControls = AcceControls.YControls;
            }
        }

    }



}
