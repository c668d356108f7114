// Stand-in for the Unity engine: Time, Input, Screen, Application, Debug, PlayerPrefs and the
// device settings the scripts read. Written from the callers in src/.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>The frame clock; timeScale scales time and deltaTime.</summary>
	public static class Time
	{
		static float mTime, mDelta, mReal, mUnscaled;
		internal static bool mInFixed;

		public static float timeScale = 1f;
		public static float fixedDeltaTime = 0.02f;

		public static float time { get { return mTime; } }
		public static float deltaTime { get { return mInFixed ? fixedDeltaTime : mDelta; } }
		public static float realtimeSinceStartup { get { return mReal; } }
		public static float unscaledDeltaTime { get { return mInFixed ? fixedDeltaTime : mUnscaled; } }

		internal static void BeginFrame(float seconds)
		{
			// Real time advances only by the seconds handed to each frame, unlike Unity, where
			// realtimeSinceStartup follows the clock.
			mReal += seconds;
			mUnscaled = seconds;
			mDelta = seconds * timeScale;
			mTime += mDelta;
		}

		internal static void Reset()
		{
			mTime = mDelta = mReal = mUnscaled = 0;
			timeScale = 1f;
			fixedDeltaTime = 0.02f;
		}
	}

	/// <summary>Keys the scripts read.</summary>
	public enum KeyCode { None, Escape }

	/// <summary>The device's gyroscope; it reads nothing until enabled.</summary>
	public class Gyroscope
	{
		internal Vector3 mGravity = new Vector3(0, -1, 0);

		public bool enabled;
		public Vector3 gravity { get { return enabled ? mGravity : Vector3.zero; } }
	}

	/// <summary>Mouse, keys and tilt, set by the host each frame.</summary>
	public static class Input
	{
		internal static Vector3 mMousePosition;
		internal static Vector3 mAcceleration = new Vector3(0, -1, 0);
		internal static bool[] mButtonHeld = new bool[3];
		static bool[] mButtonWas = new bool[3];
		static bool[] mButtonDown = new bool[3];
		static bool[] mButtonUp = new bool[3];
		internal static HashSet<KeyCode> mKeysHeld = new HashSet<KeyCode>();
		static HashSet<KeyCode> mKeysWas = new HashSet<KeyCode>();
		static HashSet<KeyCode> mKeysDown = new HashSet<KeyCode>();

		public static readonly Gyroscope gyro = new Gyroscope();

		public static Vector3 mousePosition { get { return mMousePosition; } }
		public static Vector3 acceleration { get { return mAcceleration; } }

		public static bool GetMouseButton(int button) { return mButtonHeld[button]; }
		public static bool GetMouseButtonDown(int button) { return mButtonDown[button]; }
		public static bool GetMouseButtonUp(int button) { return mButtonUp[button]; }
		public static bool GetKeyDown(KeyCode key) { return mKeysDown.Contains(key); }

		internal static void BeginFrame()
		{
			for (int i = 0; i < 3; i++)
			{
				mButtonDown[i] = mButtonHeld[i] && !mButtonWas[i];
				mButtonUp[i] = !mButtonHeld[i] && mButtonWas[i];
				mButtonWas[i] = mButtonHeld[i];
			}
			mKeysDown = new HashSet<KeyCode>(mKeysHeld);
			mKeysDown.ExceptWith(mKeysWas);
			mKeysWas = new HashSet<KeyCode>(mKeysHeld);
		}

		internal static void Reset()
		{
			mMousePosition = Vector3.zero;
			mAcceleration = new Vector3(0, -1, 0);
			gyro.mGravity = mAcceleration;
			gyro.enabled = false;
			mButtonHeld = new bool[3];
			mButtonWas = new bool[3];
			mButtonDown = new bool[3];
			mButtonUp = new bool[3];
			mKeysHeld.Clear();
			mKeysWas.Clear();
			mKeysDown.Clear();
		}
	}

	/// <summary>The screen's size in pixels.</summary>
	public static class Screen
	{
		public static int width = 960;
		public static int height = 640;
	}

	/// <summary>Device capabilities.</summary>
	public static class SystemInfo
	{
		/// <summary>
		/// Always true here, unlike Unity, where the value depends on the device.
		/// </summary>
		public static bool supportsGyroscope { get { return true; } }
	}

	/// <summary>Rendering quality.</summary>
	public static class QualitySettings
	{
		public static int antiAliasing;
	}

	/// <summary>The running application: levels and quitting.</summary>
	public static class Application
	{
		public static int targetFrameRate = -1;
		public static bool runInBackground;

		public static int loadedLevel { get; internal set; }

		/// <summary>Loads a registered scene by build index at the end of the frame.</summary>
		public static void LoadLevel(int index) { Host.RequestLoad(index); }

		public static void Quit()
		{
			Debug.Log("Application.Quit");
			Host.QuitRequested = true;
		}

		public static void OpenURL(string url) { Debug.Log("Application.OpenURL " + url); }
	}

	/// <summary>Writes the log to standard output.</summary>
	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }

		public static void LogException(Exception e) { Console.WriteLine(e); }

		/// <summary>
		/// Nothing is drawn, while Unity draws the line in the Scene view.
		/// </summary>
		public static void DrawRay(Vector3 start, Vector3 dir) { }

		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	/// <summary>Preferences kept in memory.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> mValues = new Dictionary<string, object>();

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { return mValues.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static void SetInt(string key, int value) { mValues[key] = value; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { return mValues.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
		public static void SetString(string key, string value) { mValues[key] = value; }
		public static void DeleteAll() { mValues.Clear(); }
	}
}
