using UnityEngine;

public class MouseTranslation : MonoBehaviour
{
	#region Members

	public Transform _GhostBar;
	private Transform mytransform;
	#endregion
	// Use this for initialization
	void Start()
	{
		mytransform = transform;
	}

	// Update is called once per frame
	void Update()
	{
		// Follows only the ghost bar's X position, keeping this object's own Y and Z.
		mytransform.position =
			new Vector3(_GhostBar.position.x, mytransform.position.y, mytransform.position.z);
	}
}
