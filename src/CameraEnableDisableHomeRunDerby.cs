/*
 * Swaps between a rotating out-of-play camera and the gameplay cameras. Passing false shows a
 * clone of the rotating camera, and while mbCloneMoving is set, Update glides the clone toward
 * _MainCamera. After 2 seconds the coroutine hides the clone, re-enables the gameplay camera
 * parent and returns the clone to its start position. Passing true reactivates the rotating camera
 * and disables the gameplay cameras at once.
 */
using UnityEngine;
using System.Collections;

public class CameraEnableDisableHomeRunDerby : MonoBehaviour
{
    public GameObject _RotateCamera;
    public GameObject _RotateCameraClone;
    public static CameraEnableDisableHomeRunDerby instance ;
    public GameObject _AllCameraParent;


    [SerializeField]
    private Transform _MainCamera;
    bool mbCloneMoving = false;
    float mfXCameraDistance, mfYCameraDistance, mfZCameraDistance;
    Vector3 mvCloneStartPosition, mvSetCameraPosition;

    [SerializeField]
    private float _Speed = 2f;

    // Use this for initialization
    void Start()
    {
        instance = this;


        mfXCameraDistance = _MainCamera.position.x - _RotateCameraClone.transform.position.x;
        mfYCameraDistance = _RotateCameraClone.transform.position.y - _MainCamera.position.y;
        mfZCameraDistance = _RotateCameraClone.transform.position.z - _MainCamera.position.z;

        // Stored so the clone can be put back here after each glide.
        mvCloneStartPosition = _RotateCameraClone.transform.position;
    }

    public void CameraEnableDisableGamePlay(bool pCamera)
    {
        switch (pCamera)
        {
            case false:

                StartCoroutine(CameraEnableDisableWithTime(false));
				_RotateCameraClone.SetActive (true);

				_RotateCamera.SetActive(false);

                mbCloneMoving = true;

                break;
            case true:
                StartCoroutine(CameraEnableDisableWithTime(true));
                // Calling with true during a glide stops the clone at once. A coroutine already
                // started with false still runs its 2-second tail afterwards.
                mbCloneMoving = false;
                break;
        }
    }
	public void Update()
     {
         if(mbCloneMoving)
         {
             // The gaps are recomputed every frame, so each step is a fixed fraction of the
             // remaining distance and the clone eases in. With _Speed 2 at 60 fps it covers about
             // 3.3% of the gap per frame.
             mfXCameraDistance = _MainCamera.position.x - _RotateCameraClone.transform.position.x;
             mfYCameraDistance = _RotateCameraClone.transform.position.y - _MainCamera.position.y;
             mfZCameraDistance = _RotateCameraClone.transform.position.z - _MainCamera.position.z;

             mvSetCameraPosition.Set(Mathf.MoveTowards(_RotateCameraClone.transform.position.x, _MainCamera.position.x, mfXCameraDistance * _Speed * Time.deltaTime), Mathf.MoveTowards(_RotateCameraClone.transform.position.y, _MainCamera.position.y, mfYCameraDistance * _Speed * Time.deltaTime), Mathf.MoveTowards(_RotateCameraClone.transform.position.z, _MainCamera.position.z, mfZCameraDistance * _Speed * Time.deltaTime));
             _RotateCameraClone.transform.position = mvSetCameraPosition;
         }
     }


    IEnumerator CameraEnableDisableWithTime(bool pCameraWithWait)
    {
        switch (pCameraWithWait)
        {
            case false:

                // The clone glides for these 2 seconds before the gameplay cameras come back.
                yield return new WaitForSeconds(2f);
                _RotateCameraClone.SetActive(false);
                _AllCameraParent.SetActive(true);
                // Stopping the glide before restoring the position keeps the next Update from
                // moving the clone off its start point.
                mbCloneMoving = false;
                _RotateCameraClone.transform.position = mvCloneStartPosition;
                break;
            case true:

                _RotateCamera.SetActive(true);
                _AllCameraParent.SetActive(false);
                break;
        }
    }
}
