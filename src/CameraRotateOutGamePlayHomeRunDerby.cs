/*
 * Spins this object about Y at -Speed degrees per second. Speed can be set from outside but is
 * only read here.
 */
using UnityEngine;


public class CameraRotateOutGamePlayHomeRunDerby : MonoBehaviour
{
    Transform _transform;
	
	public FpsControlsHomeRunDerby _FpsControlsHomeRunDerby ;
	
    public float Speed { private get; set; }

    void Start()
    {
        _transform = transform;
    }

    void Update()
    {
        _transform.Rotate(0, -Speed * Time.deltaTime, 0);
    }
}
