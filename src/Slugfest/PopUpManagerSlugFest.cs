using UnityEngine;

namespace Slugfest
{
	/// <summary>
	/// Shows a SlugFest popup's text, such as the pitch speed, then fades it out and destroys it,
	/// like its twin PopUpManagerHomeRunDerby but without the derby's game state.
	/// </summary>
	public class PopUpManagerSlugFest : MonoBehaviour
	{
		#region NonPublic Data

		/// <summary>
		/// Refers to the initial timing
		/// </summary>
		private float mfStartTime;

		/// <summary>
		/// Alpha of the texts while fading; like the twin, the fade starts from half alpha.
		/// </summary>
		private float mfAlphaValue = 0.5f;

		#endregion

		#region Members

		/// <summary>
		/// Texts of the popup; the first one shows the text given to GUITextAccordingToState.
		/// </summary>
		public GUIText[] _PopUpText;

		/// <summary>
		/// Seconds the popup is shown before it fades; it is destroyed two seconds later.
		/// </summary>
		public float _TimeInterval = 2;

		/// <summary>
		/// Alpha lost per second while fading.
		/// </summary>
		public float _FadeOutSpeed = 1.5f;

		#endregion

		#region Methods

		/// <summary>
		/// Start is called on the frame when a script is enabled just before
		/// any of the Update methods is called the first time.
		/// </summary>
		void Start()
		{
			mfStartTime = Time.time;
		}

		/// <summary>
		/// Update is called every frame, if the MonoBehaviour is enabled.
		/// </summary>
		void Update()
		{
			if (Time.time - mfStartTime > _TimeInterval)
			{
				mfAlphaValue -= _FadeOutSpeed * Time.deltaTime;
				for (int i = 0; i < _PopUpText.Length; i++)
				{
					Color lColor = _PopUpText[i].color;
					lColor.a = mfAlphaValue;
					_PopUpText[i].color = lColor;
				}
				if (Time.time - mfStartTime > _TimeInterval + 2)
				{
					Destroy(gameObject);
				}
			}
		}

		/// <summary>
		/// Shows the given text on the popup.
		/// </summary>
		public void GUITextAccordingToState(string psTextOnPopUp)
		{
			_PopUpText[0].text = psTextOnPopUp;
		}

		#endregion
	}
}
