using UnityEngine;

#pragma warning disable 168 // variable declared but not used.
#pragma warning disable 219 // variable assigned but not used.
#pragma warning disable 414 // private field assigned but not used.

namespace Slugfest
{
		/// <summary>
		/// Grows each particle's scale every frame once its active delay has passed, then snaps it
		/// to zero and restarts the cycle. Frozen while the game state is Pause.
		/// </summary>
		public class CameraParticlesParent : MonoBehaviour
		{
				public ParticleChildSlugFest[] _ParticleChild;
				public Vector3[] _ValueSet;

				void Start ()
				{
						for (int i = 0; i < _ParticleChild.Length; i++) {
								_ParticleChild [i].mf_Time = Time.time;
						}
				}

				void Update ()
				{  
						if (GameManagerSlugFest.instance._gameState != GameManagerSlugFest.GameState.Pause) {
								for (int i = 0; i < _ParticleChild.Length; i++) {
										if (Time.time - _ParticleChild [i].mf_Time > _ParticleChild [i]._TimeForActive) {
												// _ValueSet needs at least as many entries as
												// _ParticleChild. _speed is added per frame, not per
												// second: 0.1 at 60 fps grows each axis by 6 a
												// second.
												_ValueSet [i].Set (_ParticleChild [i]._ParticleObject.localScale.x + _ParticleChild [i]._speed, _ParticleChild [i]._ParticleObject.localScale.y + _ParticleChild [i]._speed, _ParticleChild [i]._ParticleObject.localScale.z + _ParticleChild [i]._speed);
												_ParticleChild [i]._ParticleObject.localScale = _ValueSet [i];
												// Only after _TimeForActive + _TimeForDeactive
												// seconds is the scale zeroed and the timer
												// restarted.
												if (Time.time - _ParticleChild [i].mf_Time > _ParticleChild [i]._TimeForActive + _ParticleChild [i]._TimeForDeactive) {
														_ParticleChild [i]._ParticleObject.localScale = Vector3.zero;
														_ParticleChild [i].mf_Time = Time.time;
													
												}
										}
								}
						}
				}
		}
		
}
