/*
 * Records and replays a ball's path. In PositionSave it appends the player's position every frame
 * and keeps the rigidbody's latest velocity; in PositionShow it makes the body kinematic, points
 * the follow camera at it and steps through the saved positions, one per _TimeInterval; at the end
 * it restores physics with the saved velocity, re-enables ball control and goes idle.
 * DeletePosition empties the list on every frame it stays set.
 */
using UnityEngine;
using System.Collections.Generic;

#pragma warning disable 168 // variable declared but not used.
#pragma warning disable 219 // variable assigned but not used.
#pragma warning disable 414 // private field assigned but not used.

namespace Slugfest
{
		public class DummyCameraScriptSlugFest : MonoBehaviour
		{
				public Transform _Player;
				public List<Vector3> _CameraPositionList = new List<Vector3> ();
				public enum BallPositionRecord
				{
						PositionSave,
						PositionShow,
						None,
						DeletePosition
				}
				public BallPositionRecord _BallPositionRecord;
				private float mf_Time;
				public float _TimeInterval = 0.01f;
				private Vector3 mvSaveVelocityBall;
				/// <summary>
				/// Replay starts at index 68, so the first 68 recorded positions are skipped; a
				/// list of 68 or fewer goes straight to the end step.
				/// </summary>
				private int miReplayIndex = 68;

				void Start ()
				{

				}

				void Update ()
				{
						if (_BallPositionRecord == BallPositionRecord.PositionSave) {  
								if (_Player != null) {
										_CameraPositionList.Add (_Player.position);
										if (_Player.GetComponent<Rigidbody> ()) {
												mvSaveVelocityBall = _Player.GetComponent<Rigidbody> ().velocity;
										}
								} else {
										// Losing the player ends recording by switching to None.
										_BallPositionRecord = BallPositionRecord.None;
								}
						} else if (_BallPositionRecord == BallPositionRecord.DeletePosition) {
								_CameraPositionList.Clear ();
						} else if (_BallPositionRecord == BallPositionRecord.PositionShow) {
								_Player.GetComponent<Rigidbody> ().isKinematic = true;
								GetComponent<SmoothFollowSlugFest> ().enabled = true;
								gameObject.GetComponent<SmoothFollowSlugFest> ().target = _Player;
								if (miReplayIndex < _CameraPositionList.Count) {
										// At most one position is applied per interval and only on
										// a frame that falls after it, so playback speed also
										// depends on the frame rate.
										if (Time.time - mf_Time > _TimeInterval) {
												mf_Time = Time.time;
												_Player.position = _CameraPositionList [miReplayIndex];
												miReplayIndex++;
										}
								} else {
										// After the last position, physics resumes once with the
										// saved velocity and the replay ends.
										_Player.GetComponent<Rigidbody> ().isKinematic = false;
										_Player.GetComponent<Rigidbody> ().velocity = mvSaveVelocityBall;
										_Player.GetComponent<BallControlsSlugFest> ().enabled = true;
										_BallPositionRecord = BallPositionRecord.None;
								}
						}
				}

				public void CameraInit ()
				{
						
				}
		}
}
