// Stand-in for the Unity engine: what is drawn, played and heard, kept as data (GUITexture with
// its hit test, GUIText, TextMesh, Renderer, Material, Animation, AudioSource, Camera and its
// projection, trails). Nothing is rendered. Written from the callers in src/.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>An image, as data.</summary>
	public class Texture : Object { }

	/// <summary>A 2D image, as data.</summary>
	public class Texture2D : Texture { }

	/// <summary>A font, as data.</summary>
	public class Font : Object { }

	/// <summary>A text style, as data.</summary>
	public class GUIStyle { }

	/// <summary>A sound, as data.</summary>
	public class AudioClip : Object { }

	/// <summary>Surface data of a renderer.</summary>
	public class Material : Object
	{
		readonly Dictionary<string, Vector2> mOffsets = new Dictionary<string, Vector2>();

		public Texture mainTexture;
		public Color color = Color.white;

		readonly Dictionary<string, float> mFloats = new Dictionary<string, float>();

		public void SetFloat(string name, float value) { mFloats[name] = value; }

		public float GetFloat(string name) { return mFloats.TryGetValue(name, out float v) ? v : 0f; }

		public void SetTextureOffset(string name, Vector2 offset) { mOffsets[name] = offset; }

		internal Material Copy() { return new Material { name = name, mainTexture = mainTexture, color = color }; }
	}

	/// <summary>Draws a mesh; here, holds its material and whether it is shown.</summary>
	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	/// <summary>A screen-space image at a viewport position.</summary>
	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;

		/// <summary>The screen rectangle from the viewport position, scale and pixel inset.</summary>
		public Rect GetScreenRect()
		{
			Vector3 p = transform.position, s = transform.localScale;
			float w = s.x * Screen.width, h = s.y * Screen.height;
			return new Rect(p.x * Screen.width - w * 0.5f + pixelInset.x, p.y * Screen.height - h * 0.5f + pixelInset.y, w + pixelInset.width, h + pixelInset.height);
		}

		/// <summary>Whether a screen point falls on the image of an active, enabled texture.</summary>
		public bool HitTest(Vector3 screenPosition)
		{
			return isActiveAndEnabled && GetScreenRect().Contains(screenPosition);
		}
	}

	/// <summary>A screen-space text at a viewport position.</summary>
	public class GUIText : Behaviour
	{
		public string text = "";
		public Color color = Color.white;
		public Material material = new Material();
	}

	/// <summary>A text in the world.</summary>
	public class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
	}

	/// <summary>The playing state of one clip.</summary>
	public class AnimationState
	{
		public string name;
		public float speed = 1f;
		public float time;
	}

	/// <summary>Legacy animation: a state per clip name, made on first use; Play and CrossFade set the playing clip.</summary>
	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> mStates = new Dictionary<string, AnimationState>();

		/// <summary>The clip last played or faded to.</summary>
		public string playingClip;

		public AnimationState this[string name]
		{
			get
			{
				if (!mStates.TryGetValue(name, out AnimationState s)) mStates[name] = s = new AnimationState { name = name };
				return s;
			}
		}

		public bool Play() { return playingClip != null; }

		public bool Play(string name)
		{
			this[name].time = 0;
			playingClip = name;
			return true;
		}

		public void CrossFade(string name) { Play(name); }

		public void CrossFade(string name, float fadeLength) { Play(name); }

		public AnimationState CrossFadeQueued(string name) { Play(name); return this[name]; }

		public void Stop() { playingClip = null; }
	}

	/// <summary>A silent sound source.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;

		public void Play() { }

		public void Stop() { }

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { Host.PlayedClips.Add(clip); }

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { Host.PlayedClips.Add(clip); }
	}

	/// <summary>A trail behind a moving object, as data.</summary>
	public class TrailRenderer : Renderer
	{
		public float time = 5f;
		public float startWidth = 1f;
	}

	/// <summary>A pinhole camera looking along its transform's forward axis.</summary>
	public class Camera : Behaviour
	{
		internal static Camera mMain;

		public float fieldOfView = 60f;
		public float nearClipPlane = 0.3f;

		public float aspect { get { return (float)Screen.width / Screen.height; } set { } }

		/// <summary>The first enabled camera tagged "MainCamera".</summary>
		public static Camera main
		{
			get
			{
				if (mMain != null && mMain.isActiveAndEnabled && mMain.tag == "MainCamera") return mMain;
				GameObject go = GameObject.FindWithTag("MainCamera");
				mMain = go == null ? null : go.GetComponent<Camera>();
				return mMain;
			}
		}

		float HalfHeight { get { return Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad); } }

		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float z = l.z == 0 ? 1e-5f : l.z;
			return new Vector3(0.5f + l.x / (z * HalfHeight * aspect) * 0.5f, 0.5f + l.y / (z * HalfHeight) * 0.5f, l.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 v = WorldToViewportPoint(position);
			return new Vector3(v.x * Screen.width, v.y * Screen.height, v.z);
		}

		public Vector3 ViewportToWorldPoint(Vector3 v)
		{
			Vector3 l = new Vector3((v.x - 0.5f) * 2f * HalfHeight * aspect * v.z, (v.y - 0.5f) * 2f * HalfHeight * v.z, v.z);
			return transform.position + transform.rotation * l;
		}

		public Vector3 ScreenToWorldPoint(Vector3 p) { return ViewportToWorldPoint(new Vector3(p.x / Screen.width, p.y / Screen.height, p.z)); }

		public Ray ScreenPointToRay(Vector3 p)
		{
			Vector3 far = ScreenToWorldPoint(new Vector3(p.x, p.y, 1f));
			return new Ray(transform.position, far - transform.position);
		}
	}
}
