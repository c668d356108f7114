/*
 * Whenever any collider enters this object's trigger, switches to the video follow camera and its
 * background and turns off the main and secondary follow cameras.
 */
using UnityEngine;

public class CameraChangeHomeRunDerby : MonoBehaviour {

    public GameObject _MainCamera, _SecondryCameraFollow, _VideoCameraFallow,_BallCamera ;

    public GameObject _videoCameraBg;

	void OnTriggerEnter (Collider other) 
	{ 
        ChangeCamera();	
	}


    void ChangeCamera()
    {
        _MainCamera.SetActive(false);
        _SecondryCameraFollow.SetActive(false);
        _VideoCameraFallow.SetActive(true);
        _videoCameraBg.SetActive(true);
    }
}
