using UnityEngine;
using System.Collections.Generic;

public class DummyCameraScriptHomeRunDerby : MonoBehaviour
{
    public Transform _Player;

    public enum BallPositionRecord
    { 
        PositionSave,
        PositionShow,
        None,
        DeletePosition
    }

    public BallPositionRecord _BallPositionRecord;

    public List<Vector3> _CameraPositionList = new List<Vector3>() ;

    float mf_Time;
    Vector3 mvSaveVelocityBall;
    public float _TimeInterval = 0.01f;
    /// <summary>
    /// Replay starts from the 69th recorded position, which skips the first 68 frames of the path.
    /// miReplayIndex is never reset, so a second replay shows nothing.
    /// </summary>
    int miReplayIndex = 68;

    void Update()
    {
        switch (_BallPositionRecord)
        {
            case BallPositionRecord.PositionSave:
                if (_Player != null)
                {
                    // One position is saved per frame, so the replay speed depends on the frame
                    // rate while recording.
                    _CameraPositionList.Add(_Player.position);

                    if (_Player.GetComponent<Rigidbody>())
                    {
                        mvSaveVelocityBall = _Player.GetComponent<Rigidbody>().velocity;
                    }
                }

                else
                {
                    // Recording stops on its own once the ball has been destroyed.
                    _BallPositionRecord = BallPositionRecord.None;
                }
 
                break ;
            case BallPositionRecord.DeletePosition:
                _CameraPositionList.Clear();

                break;
            case BallPositionRecord.PositionShow:
                // The ball is made kinematic so the replayed positions are not fought by physics.
                _Player.GetComponent<Rigidbody>().isKinematic = true;


                gameObject.GetComponent<SmoothFollowHomeRunDerby>().enabled = true;
                gameObject.GetComponent<SmoothFollowHomeRunDerby>().target = _Player;


                if (miReplayIndex < _CameraPositionList.Count)
                {
                    if ((Time.time - mf_Time) > _TimeInterval)
                    {
                        mf_Time = Time.time;
                        _Player.position = _CameraPositionList[miReplayIndex];
                        miReplayIndex++;
                    }
                }
                else
                {
                    // At the end of the replay, physics is restored once with the last recorded
                    // velocity, ball control is handed back and the replay ends.
                    _Player.GetComponent<Rigidbody>().isKinematic = false;
                    _Player.GetComponent<Rigidbody>().velocity = mvSaveVelocityBall;
                    _Player.GetComponent<BallControlsHomeRunDerby>().enabled = true;
                    _BallPositionRecord = BallPositionRecord.None;
                }
                break;
        }
    }

    public void CameraInit()
    {

    }

}
