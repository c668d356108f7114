/*
 * Cycles one shared material's main texture through three cloud textures, stepping once each time
 * more than _TimeInterval seconds have passed.
 */
using UnityEngine;
#pragma warning disable 168 // variable declared but not used.
#pragma warning disable 219 // variable assigned but not used.
#pragma warning disable 414 // private field assigned but not used.

namespace Slugfest
{
		public class CloudAnimationSlugFest : MonoBehaviour
		{
				public Texture _Cloud;
				public Texture _CloudMove;
				public Texture _CloudMove2;
				public Material _CloudMaterials;
				public CloudTexture _CloudTexture;
				public enum CloudTexture
				{
					First,
					Second,
					Third
				}
				private float mf_Time;
				public float _TimeInterval = 1f;

				void Start ()
				{
						mf_Time = Time.time;
				}

				void Update ()
				{
						// The timer restarts at the current time, so any overshoot past the
						// interval is dropped rather than carried into the next step.
						if (Time.time - mf_Time > _TimeInterval) {
								mf_Time = Time.time;
								// Each case shows one texture and sets the next state, so the
								// order runs _Cloud, _CloudMove, _CloudMove2 and repeats from
								// whichever state the inspector set.
								switch (_CloudTexture) {
								case CloudTexture.First:
										_CloudMaterials.mainTexture = _Cloud;
										_CloudTexture = CloudTexture.Second;
										break;
								case CloudTexture.Second:
										_CloudMaterials.mainTexture = _CloudMove;
										_CloudTexture = CloudTexture.Third;
										break;
								case CloudTexture.Third:
										_CloudMaterials.mainTexture = _CloudMove2;
										_CloudTexture = CloudTexture.First;
										break;
								}
						}
				}				
		}
}
