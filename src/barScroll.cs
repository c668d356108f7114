using UnityEngine;

/// <summary>
/// Moves a scroll bar opposite to the parent's vertical motion, scaled by a multiplier.
/// </summary>
public class barScroll : MonoBehaviour
{

	#region Members

	public Transform _parent;

	/// <summary>
	///  Represents the magic number which can be tweaked for varying positions
	/// </summary>
	public float barspeedmultiplier = 0.75f;

	/// <summary>
	/// Represents the local reference to the transform of parent for buton
	/// </summary>
	private Transform mtrparent;

	/// <summary>
	/// Represents the gameobject reference to transform of the bar
	/// </summary>
	private Transform mytransform;

	/// <summary>
	/// Represents the initial position of the bar
	/// </summary>
	private Vector3 barinitialposition;

	/// <summary>
	/// Represents the parent's Y position in the last frame
	/// </summary>
	private float mfLastParentY;

	/// <summary>
	/// Represents the parent's downward shift since the last frame
	/// </summary>
	private float mfParentShift;

	/// <summary>
	/// Represents the smoothness multiplier factor
	/// </summary>
	private float smoothnessmultiplier = 1f;

	/// <summary>
	/// Represents the flag for the credit page
	/// </summary>
	public bool _iscredit = false;

	#endregion
	#region Methods
	/// <summary>
	/// Start is called on the frame when a script is enabled just before
	/// any of the Update methods is called the first time.
	/// </summary>
	void Start()
	{
		mtrparent = _parent.transform;
		mytransform = gameObject.transform;
		barinitialposition = mytransform.position;
		mfLastParentY = mtrparent.position.y;
		// Uses the fixed time step as a constant factor, not a frame's own delta.
		if (_iscredit == true) smoothnessmultiplier = Time.fixedDeltaTime;
	}

	/// <summary>
	/// Update is called every frame, if the MonoBehaviour is enabled.
	/// </summary>
	void Update()
	{
		// Works out the parent's movement since the last frame; Start stores the parent's Y, so
		// the first frame moves nothing.
		mfParentShift = mfLastParentY - mtrparent.position.y;
		mfLastParentY = mtrparent.position.y;
		// X and Z stay pinned to their initial values while only Y accumulates.
		mytransform.position = new Vector3
			(barinitialposition.x,
			 mytransform.position.y + (barspeedmultiplier * mfParentShift) * smoothnessmultiplier,
			barinitialposition.z
			);
	}

	#endregion
}
