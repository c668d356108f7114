/*
 * Acts as a trigger at the edge of the field that ends a pitch when a ball enters it, with the
 * behaviour picked in the inspector by _eOutCondition. OutStraight turns an unhit ball into an
 * out, with a clamped particle burst and a whiff pop-up, while OutLeftRightFall turns a hit ball
 * into a foul fall, and Dummy does nothing. The handled cases reset the game manager's state, the
 * player animation and the time scale through the shared singletons. In the out and foul branches
 * a coroutine then waits one second before readying the next pitch and clearing _eWallFoul.
 */
using UnityEngine;
using System.Collections;

namespace Slugfest
{
    public class OuterWallSlugFest : MonoBehaviour
    {
        public Transform _Player;
        public GameObject _OutPrefab;
        /// <summary>
        /// On an out or a foul, this component's _CollisionStay is put back to NotContacts.
        /// </summary>
        public StickControlsSlugFest _StickControls;

        public enum eOutCondition
        {
            OutStraight,
            OutLeftRightFall,
            Dummy,
        };

        public eOutCondition _eOutCondition;
        public GameObject _Fall;

        /// <summary>
        /// These two vectors bound the spawn point of the out effect in viewport units, where 0 to
        /// 1 spans the screen on each axis.
        /// </summary>
        public Vector2 _MinOutPrefabPosition;
        public Vector2 _MaxOutPrefabPosition;

        public enum eWallFoul
        {
            None,
            Foul
        }

        /// <summary>
        /// Set to Foul when a hit ball falls out here, and back to None by either reset coroutine.
        /// </summary>
        public eWallFoul _eWallFoul;

        /// <summary>
        /// Needs at least three clips, because the index is drawn from 0 to 2.
        /// </summary>
        public AudioClip[] _MissSound;
        private int RandomSound;

        /// <summary>
        /// Likewise needs at least three prefabs, because the index is drawn from 0 to 2.
        /// </summary>
        public GameObject[] _WhiffPopUp;
        void Start()
        {
        }

        /// <summary>
        /// The entering collider is expected to carry a BallControlsSlugFest component and a
        /// Rigidbody, and the OutStraight branch destroys the ball at its end whether it was hit or
        /// not.
        /// </summary>
        void OnTriggerEnter(Collider other)
        {
            if (_eOutCondition == eOutCondition.OutStraight)
            {

                // Only a ball that is not in the Hit state counts toward an out;
                // other.GetComponent<Collider>().gameObject is the same object that other belongs
                // to.
                if (other.GetComponent<Collider>().gameObject.GetComponent<BallControlsSlugFest>()._BallState != BallControlsSlugFest.BallState.Hit)
                {
                    {
                        Vector3 vPosition = other.GetComponent<Collider>().transform.position;
                        // WorldToViewportPoint gives x and y from 0 to 1 across the visible
                        // screen, and storing the result in a Vector2 drops the depth.
                        Vector2 vPositionForCameraViewport = Camera.main.WorldToViewportPoint(vPosition);

                        // A value below the min is clamped to the min and a value above the max
                        // to the max, the nearest edge. For example, with x range 0.2 to 0.8, an
                        // x of 0.1 becomes 0.2.
                        if (vPositionForCameraViewport.x < _MinOutPrefabPosition.x)
                        {
                            vPositionForCameraViewport = new Vector2(_MinOutPrefabPosition.x, vPositionForCameraViewport.y);
                        }
                        else if (vPositionForCameraViewport.x > _MaxOutPrefabPosition.x)
                        {
                            vPositionForCameraViewport = new Vector2(_MaxOutPrefabPosition.x, vPositionForCameraViewport.y);
                        }
                        else
                        {
                            vPositionForCameraViewport = vPositionForCameraViewport;
                        }


                        // The y axis is clamped the same way and independently of x, so a point
                        // near a corner is pulled to the corner of the box; for example, (0.1,
                        // 0.9) with bounds (0.2, 0.2) to (0.8, 0.8) becomes (0.2, 0.8).
                        if (vPositionForCameraViewport.y < _MinOutPrefabPosition.y)
                        {
                            vPositionForCameraViewport = new Vector2(vPositionForCameraViewport.x, _MinOutPrefabPosition.y);
                        }
                        else if (vPositionForCameraViewport.y > _MaxOutPrefabPosition.y)
                        {
                            vPositionForCameraViewport = new Vector2(vPositionForCameraViewport.x, _MaxOutPrefabPosition.y);
                        }
                        else
                        {
                            vPositionForCameraViewport = vPositionForCameraViewport;
                        }
                        // The particle object and each of its direct children are placed at the
                        // clamped point, since a foreach over a Transform visits only direct
                        // children.
                        GameObject vParticles = Instantiate(_OutPrefab, vPositionForCameraViewport, Quaternion.identity) as GameObject;
                        foreach (Transform vChild in vParticles.transform)
                        {
                            vChild.position = vPositionForCameraViewport;
                        }
                    }


                    // Ending the pitch takes four steps: the game manager's game-over state is
                    // set, the player is enabled again, time scale returns to 1 even if the
                    // look-at camera had doubled it, and a random miss clip plays at the origin at
                    // volume 2.
                    GameManagerSlugFest.instance._GameOverTime = GameManagerSlugFest.GameOverTime.GameOverState;
                    AnimationHandlerSlugFest.instance.PlayerEnable(true);
                    Time.timeScale = 1;
                    RandomSound = Random.Range(0, 3);
                    AudioSource.PlayClipAtPoint(_MissSound[RandomSound], Vector3.zero, 2);
                    // An out is scored only if the game manager does not already count the shot as
                    // a hit. In that case the ball's physics is frozen and the ball hidden, the
                    // Out text shows, the stick contact is cleared, the object named StickImage2
                    // is hidden and the shot is marked Miss.
                    if (GameManagerSlugFest.instance._ShotHit != GameManagerSlugFest.ShotHit.Hit)
                    {
                        ScoringSlugFest.instance.OutUpdate(1);
                        other.GetComponent<Rigidbody>().isKinematic = true;
                        other.GetComponent<Collider>().GetComponent<Renderer>().enabled = false;
                        GameManagerSlugFest.instance.TextAfterBallThrow("     Out");
                        _StickControls._CollisionStay = StickControlsSlugFest.CollisionStay.NotContacts;
                        GameObject.Find("StickImage2").GetComponent<Renderer>().enabled = false;
                        GameManagerSlugFest.instance._ShotHit = GameManagerSlugFest.ShotHit.Miss;

                        // After one second of scaled time, ResetToPlayBack readies the next throw
                        // and sets ShotHit back to None.
                        StartCoroutine(ResetToPlayBack(1f));
                    }

                    // The whiff pop-up depends only on the game manager recording no bat contact,
                    // separately from the out check above.
                    int vWhiffIndex = Random.Range(0, 3);

                    if (GameManagerSlugFest.instance._HitBall == GameManagerSlugFest.HitBall.NotHit)
                    {
                        Instantiate(_WhiffPopUp[vWhiffIndex]);
                    }


                }
                // A hit ball gets the state, player and timescale reset and the miss sound here, once.
                else
                {
                GameManagerSlugFest.instance._GameOverTime = GameManagerSlugFest.GameOverTime.GameOverState;
                AnimationHandlerSlugFest.instance.PlayerEnable(true);
                Time.timeScale = 1;
                RandomSound = Random.Range(0, 3);
                AudioSource.PlayClipAtPoint(_MissSound[RandomSound], Vector3.zero, 2);
                }
                // Destroying the ball stops any further triggers from it, while the coroutine
                // started above keeps running because it belongs to this wall and not to the ball.
                Destroy(other.GetComponent<Collider>().gameObject);
            }
            else if (_eOutCondition == eOutCondition.OutLeftRightFall)
            {
                // Unlike OutStraight, this branch resets the state and plays the miss sound for
                // every ball, hit or not.
                GameManagerSlugFest.instance._GameOverTime = GameManagerSlugFest.GameOverTime.GameOverState;
                AnimationHandlerSlugFest.instance.PlayerEnable(true);
                Time.timeScale = 1;
                RandomSound = Random.Range(0, 3);
                AudioSource.PlayClipAtPoint(_MissSound[RandomSound], Vector3.zero, 2);
                // Only a hit ball becomes a foul here: it scores an out, sets ShotHit to fall,
                // spawns _Fall, marks the wall Foul and switches the ball's state to fall before
                // destroying it, and an unhit ball is left in place.
                if (other.GetComponent<BallControlsSlugFest>()._BallState == BallControlsSlugFest.BallState.Hit)
                {
                    ScoringSlugFest.instance.OutUpdate(1);
                    GameManagerSlugFest.instance.TextAfterBallThrow("     Out");
                    GameManagerSlugFest.instance._ShotHit = GameManagerSlugFest.ShotHit.fall;
                    _StickControls._CollisionStay = StickControlsSlugFest.CollisionStay.NotContacts;
                    GameObject.Find("StickImage2").GetComponent<Renderer>().enabled = false;
                    Instantiate(_Fall);
                    _eWallFoul = eWallFoul.Foul;

                    other.GetComponent<BallControlsSlugFest>()._BallState = BallControlsSlugFest.BallState.fall;
                    GameManagerSlugFest.instance._ShotHit = GameManagerSlugFest.ShotHit.fall;

                    StartCoroutine(ResetToPlayBackAfterFoul(1f));
                    Destroy(other.GetComponent<Collider>().gameObject);

                }

            }
            else if (_eOutCondition == eOutCondition.Dummy)
            {

            }
        }

        /// <summary>
        /// WaitForSeconds counts scaled time, so the wait stretches or shrinks with Time.timeScale.
        /// Afterwards ball generation is set to BallThrow, the pitch to ReadyForPitch and ShotHit
        /// to None.
        /// </summary>
        IEnumerator ResetToPlayBack(float pTimeFotResetCamera)
        {

            yield return new WaitForSeconds(pTimeFotResetCamera);
            BallGenerationSlugFest.instance._BallGenerationControls = BallGenerationSlugFest.BallGenerationControls.BallThrow;
            BallGenerationSlugFest.instance._Pitch = BallGenerationSlugFest.Pitch.ReadyForPitch;
            GameManagerSlugFest.instance._ShotHit = GameManagerSlugFest.ShotHit.None;
            _eWallFoul = eWallFoul.None;
        }

        /// <summary>
        /// The foul reset also turns the secondary camera off, passing this wall's transform, and
        /// returns the batter to idle; it leaves ShotHit unchanged, so fall stays set until
        /// something else changes it.
        /// </summary>
        IEnumerator ResetToPlayBackAfterFoul(float pTimeForcameraBack)
        {

            yield return new WaitForSeconds(pTimeForcameraBack);
            BallGenerationSlugFest.instance._BallGenerationControls = BallGenerationSlugFest.BallGenerationControls.BallThrow;
            GameManagerSlugFest.instance.SecondryCameraEnableDisable(GameManagerSlugFest.GameCameraMovement.ExtraCameraDisable, this.transform);
            BallGenerationSlugFest.instance._Pitch = BallGenerationSlugFest.Pitch.ReadyForPitch;
            AnimationHandlerSlugFest.instance.BatterIdleAnimation();
            _eWallFoul = eWallFoul.None;

        }
    }
}
