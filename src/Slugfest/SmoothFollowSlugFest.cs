/*
 * Places the object behind its target in every LateUpdate, after the target has moved. The yaw and
 * the height ease toward the target's at their damping rates while the distance stays fixed, and
 * the result is shifted 25 units further along negative world z before the object turns to look at
 * the target.
 */
using UnityEngine;

namespace Slugfest
{
    public class SmoothFollowSlugFest : MonoBehaviour
    {
        public Transform target;
        private Transform _transform;

        public float distance = 10.0f;
        public float height = 5.0f;
        public float heightDamping = 2.0f;
        public float rotationDamping = 3.0f;

        private Vector3 mvPosition;

        void Start()
        {
            _transform = transform;
        }

        void LateUpdate()
        {

            if (!target)
            {
                return;
            }

            float wantedRotationAngle = target.eulerAngles.y;
            float wantedHeight = target.position.y + height;

            float currentRotationAngle = _transform.eulerAngles.y;
            float currentHeight = _transform.position.y;

            currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
            // The lerp factors are a rate times deltaTime; for example, heightDamping at 2 and 60
            // fps closes about 3.3 percent of the height gap each frame.
            currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);

            Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
            _transform.position = target.position;
            _transform.position -= currentRotation * Vector3.forward * distance;


            mvPosition.Set(_transform.position.x, currentHeight, _transform.position.z - 25);
            _transform.position = mvPosition;
            _transform.LookAt(target);

        }
    }
}
