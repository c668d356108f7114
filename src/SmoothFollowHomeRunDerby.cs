using UnityEngine;

    /// <summary>
    /// Camera that sits distance units behind the target along the target's yaw, at a damped
    /// height, then is pushed 25 units further down world z.
    /// </summary>
    public class SmoothFollowHomeRunDerby : MonoBehaviour
    {
        // The target we are following.
        public Transform target;
        // The distance in the x-z plane to the target.
        public float distance = 10.0f;
        // The height we want the camera to be above the target.
        public float height = 5.0f;
        // How much we are allowed to lag based on the absolute value of the target's rotation.
        public float heightDamping = 2.0f;
        // How fast to match the target's rotation around its Y axis.
        public float rotationDamping = 3.0f;

	private Transform _transform;
	private Vector3 mvPosition;

        // Use this for initialization.
	void Start()
	{
	    _transform = transform;
	}

        // Update is called once per frame.
        void LateUpdate()
        {

            // Early out if we don't have a target
		if (!target) return;

            // Calculate the current rotation angles.
            float wantedRotationAngle = target.eulerAngles.y;
            float wantedHeight = target.position.y + height;

            float currentRotationAngle = _transform.eulerAngles.y;
            float currentHeight = _transform.position.y;

            // Damp the rotation around the y-axis.
            currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);

            // Damp the height.
            currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);

            // Convert the angle into a rotation.
            var currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);

            // Set the position of the camera on the x-z plane to:
            // distance meters behind the target.
		_transform.position = target.position;
		_transform.position -= (currentRotation * (Vector3.forward * distance));    

            // Set the height of the camera.
		mvPosition.Set(_transform.position.x, currentHeight, _transform.position.z - 25);
			_transform.position = mvPosition;
            // Always look at the target.
		_transform.LookAt(target);
        }
    
}
