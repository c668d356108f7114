// Stand-in for the Unity engine: the host's part. It registers and loads scenes, steps frames
// (Start, FixedUpdate and physics, Update, invokes, coroutines, LateUpdate, destruction), clones
// objects for Instantiate and sets the input. The example and the tests drive it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>The engine's main loop, scene registry and input, as the example and the tests drive them.</summary>
	public static class Host
	{
		internal class Invocation
		{
			internal string mMethod;
			internal float mAt;
			internal float mRepeat;
		}

		internal static List<GameObject> mObjects = new List<GameObject>();
		internal static List<Collider> mColliders = new List<Collider>();
		internal static List<KeyValuePair<Object, float>> mPendingDestroy = new List<KeyValuePair<Object, float>>();
		internal static bool mLoading;

		/// <summary>The clips played at a point since the reset, in order.</summary>
		public static readonly List<AudioClip> PlayedClips = new List<AudioClip>();

		static readonly Dictionary<int, Action> mScenes = new Dictionary<int, Action>();
		static int mPendingLevel = -1;
		static float mFixedAccumulator;

		/// <summary>True once Application.Quit has been called.</summary>
		public static bool QuitRequested { get; internal set; }

		/// <summary>The number of frames stepped since the last reset.</summary>
		internal static int FrameCount { get; private set; }

		/// <summary>Clears every object, scene, pref, input and clock.</summary>
		public static void Reset()
		{
			mObjects = new List<GameObject>();
			mColliders = new List<Collider>();
			mPendingDestroy = new List<KeyValuePair<Object, float>>();
			mScenes.Clear();
			mPendingLevel = -1;
			mFixedAccumulator = 0;
			mLoading = false;
			QuitRequested = false;
			PlayedClips.Clear();
			FrameCount = 0;
			Time.Reset();
			Input.Reset();
			PlayerPrefs.DeleteAll();
			Physics.mOverlaps.Clear();
			Camera.mMain = null;
			Application.loadedLevel = 0;
			// Unity seeds Random from an arbitrary value at startup, but this stub reseeds it with
			// a fixed seed of 1 on every reset, so the same calls give the same numbers in every
			// run.
			Random.mRandom = new System.Random(1);
		}

		/// <summary>Registers the method that builds the objects of a scene at a build index.</summary>
		public static void RegisterScene(int index, Action build) { mScenes[index] = build; }

		/// <summary>Destroys the current scene's objects and builds the scene at the index; its objects then awake.</summary>
		public static void LoadScene(int index)
		{
			foreach (GameObject go in mObjects.ToArray())
				if (go.transform.parent == null) DestroyNow(go);
			Physics.mOverlaps.Clear();
			Application.loadedLevel = index;
			mLoading = true;
			try { mScenes[index](); }
			finally { mLoading = false; }
			foreach (GameObject go in mObjects.ToArray())
				if (go.activeInHierarchy) foreach (Component c in go.mComponents.ToArray()) Awaken(c);
		}

		internal static void RequestLoad(int index) { mPendingLevel = index; }

		/// <summary>Marks an object built for a scene as a prefab: it stays out of the scene and only its clones live.</summary>
		public static GameObject Prefab(GameObject root)
		{
			MarkAsset(root);
			return root;
		}

		internal static void MarkAsset(GameObject go)
		{
			go.mIsAsset = true;
			foreach (Transform child in go.transform.mChildren) MarkAsset(child.gameObject);
		}

		/// <summary>Sets the mouse position in screen pixels and whether button 0 is held.</summary>
		public static void SetMouse(Vector3 position, bool held)
		{
			Input.mMousePosition = position;
			Input.mButtonHeld[0] = held;
		}

		/// <summary>Sets a key held or released.</summary>
		public static void SetKey(KeyCode key, bool held)
		{
			if (held) Input.mKeysHeld.Add(key); else Input.mKeysHeld.Remove(key);
		}

		/// <summary>Sets the device's tilt as the accelerometer and the gyroscope's gravity read it.</summary>
		public static void SetTilt(Vector3 acceleration)
		{
			Input.mAcceleration = acceleration;
			Input.gyro.mGravity = acceleration;
		}

		/// <summary>Presses the mouse at a screen point for one frame, then releases it for one frame.</summary>
		public static void Tap(Vector3 position)
		{
			SetMouse(position, true);
			Step(1f / 30f);
			SetMouse(position, false);
			Step(1f / 30f);
		}

		/// <summary>Steps frames for a span of unscaled seconds.</summary>
		public static void Run(float seconds, float frame = 1f / 30f)
		{
			for (float t = 0; t < seconds; t += frame) Step(frame);
		}

		/// <summary>Steps one frame of unscaled seconds.</summary>
		public static void Step(float seconds)
		{
			FrameCount++;
			Input.BeginFrame();
			Time.BeginFrame(seconds);
			StartPending();
			mFixedAccumulator += seconds * Time.timeScale;
			// Unity limits how many fixed steps one long frame can run (Time.maximumDeltaTime),
			// but this loop has no such limit. It runs every fixed step the accumulated scaled
			// time holds, so Step(1f) with a fixed step of 0.02 runs 50 FixedUpdate and physics
			// passes in that one frame.
			while (mFixedAccumulator >= Time.fixedDeltaTime && Time.timeScale > 0)
			{
				mFixedAccumulator -= Time.fixedDeltaTime;
				Time.mInFixed = true;
				Broadcast("FixedUpdate");
				Physics.Simulate(Time.fixedDeltaTime);
				Time.mInFixed = false;
			}
			Broadcast("Update");
			RunInvokes();
			RunCoroutines();
			Broadcast("LateUpdate");
			RunDestroys();
			if (mPendingLevel >= 0)
			{
				int level = mPendingLevel;
				mPendingLevel = -1;
				LoadScene(level);
			}
		}

		/// <summary>Sends OnApplicationPause to every active script.</summary>
		public static void ApplicationPause(bool paused)
		{
			foreach (MonoBehaviour m in LiveBehaviours()) Call(m, "OnApplicationPause", paused);
		}

		static List<MonoBehaviour> LiveBehaviours()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in mObjects.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.mComponents.ToArray())
						if (c is MonoBehaviour m && m.mEnabled && m.mAwoken && !m.mDestroyed) list.Add(m);
			return list;
		}

		static void StartPending()
		{
			foreach (MonoBehaviour m in LiveBehaviours())
				if (!m.mStarted)
				{
					m.mStarted = true;
					Call(m, "Start");
				}
		}

		static void Broadcast(string message)
		{
			foreach (MonoBehaviour m in LiveBehaviours())
				if (m.mStarted && !m.mDestroyed && m.mEnabled && m.gameObject.activeInHierarchy) Call(m, message);
		}

		static void RunInvokes()
		{
			foreach (GameObject go in mObjects.ToArray())
				foreach (Component c in go.mComponents.ToArray())
				{
					if (!(c is MonoBehaviour m) || m.mDestroyed || go.mIsAsset) continue;
					foreach (Invocation i in m.mInvokes.ToArray())
					{
						if (i.mAt > Time.time || !m.mInvokes.Contains(i)) continue;
						if (i.mRepeat > 0) i.mAt += i.mRepeat; else m.mInvokes.Remove(i);
						Call(m, i.mMethod);
					}
				}
		}

		static void RunCoroutines()
		{
			foreach (MonoBehaviour m in LiveBehaviours())
				foreach (Coroutine c in m.mCoroutines.ToArray())
					if (!c.mDone && c.mResumeAt <= Time.time && c.mResumeFrame <= FrameCount && (c.mWaitingFor == null || c.mWaitingFor.mDone) && m.mCoroutines.Contains(c))
						Advance(c);
		}

		internal static void Advance(Coroutine c)
		{
			c.mWaitingFor = null;
			c.mResumeFrame = FrameCount + 1;
			if (!c.mRoutine.MoveNext())
			{
				c.mDone = true;
				return;
			}
			object y = c.mRoutine.Current;
			if (y is WaitForSeconds w) c.mResumeAt = Time.time + w.mSeconds;
			else if (y is Coroutine inner) c.mWaitingFor = inner;
		}

		static void RunDestroys()
		{
			foreach (KeyValuePair<Object, float> p in mPendingDestroy.ToArray())
			{
				if (p.Value > Time.time) continue;
				mPendingDestroy.Remove(p);
				if (p.Key is GameObject go) DestroyNow(go);
				else if (p.Key is Component c && !c.mDestroyed) DestroyComponent(c);
				else p.Key.mDestroyed = true;
			}
		}

		internal static void DestroyNow(GameObject go)
		{
			if (go.mDestroyed) return;
			foreach (Transform child in go.transform.mChildren.ToArray()) DestroyNow(child.gameObject);
			foreach (Component c in go.mComponents.ToArray()) DestroyComponent(c);
			if (go.transform.mParent != null) go.transform.mParent.mChildren.Remove(go.transform);
			go.mDestroyed = true;
			mObjects.Remove(go);
		}

		static void DestroyComponent(Component c)
		{
			if (c is MonoBehaviour m && m.mAwoken)
			{
				if (m.mEnabled && c.gameObject.activeInHierarchy) Call(m, "OnDisable");
				Call(m, "OnDestroy");
			}
			if (c is Collider col) mColliders.Remove(col);
			c.mDestroyed = true;
			c.gameObject.mComponents.Remove(c);
		}

		internal static void Awaken(Component c)
		{
			if (!(c is MonoBehaviour m) || m.mAwoken || m.mDestroyed) return;
			m.mAwoken = true;
			Call(m, "Awake");
			if (m.mEnabled && !m.mDestroyed && m.gameObject.activeInHierarchy) Call(m, "OnEnable");
		}

		internal static void ActivationChanged(GameObject go, bool nowActive)
		{
			if (mLoading) return;
			foreach (Component c in go.GetComponentsInChildren<Component>(true))
			{
				if (!(c is MonoBehaviour m) || m.gameObject.activeInHierarchy != nowActive) continue;
				if (nowActive)
				{
					if (!m.mAwoken) Awaken(m);
					else if (m.mEnabled) Call(m, "OnEnable");
				}
				else
				{
					m.mCoroutines.Clear();
					if (m.mAwoken && m.mEnabled) Call(m, "OnDisable");
				}
			}
		}

		static readonly Dictionary<string, MethodInfo> mMethods = new Dictionary<string, MethodInfo>();

		/// <summary>Calls a script's message by name, if it has one.</summary>
		internal static void Call(MonoBehaviour m, string name, params object[] args)
		{
			Type type = m.GetType();
			string key = type.FullName + "." + name;
			if (!mMethods.TryGetValue(key, out MethodInfo method))
			{
				for (Type t = type; t != null && method == null; t = t.BaseType)
					foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (mi.Name == name && mi.GetParameters().Length <= args.Length) { method = mi; break; }
				mMethods[key] = method;
			}
			if (method == null) return;
			object[] pass = method.GetParameters().Length == 0 ? null : args;
			try
			{
				object result = method.Invoke(m, pass);
				if (result is IEnumerator routine) m.StartCoroutine(routine);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
				if (RethrowExceptions) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		/// <summary>When true (the tests), an exception in a script stops the step; otherwise it is logged, as the engine does.</summary>
		public static bool RethrowExceptions = true;

		#region Instantiate

		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject source = original is Component oc ? oc.gameObject : (GameObject)original;
			Dictionary<object, object> map = new Dictionary<object, object>();
			GameObject copy = CloneTree(source, map);
			copy.name = source.name + "(Clone)";
			foreach (KeyValuePair<object, object> p in new List<KeyValuePair<object, object>>(map))
				if (p.Key is Component c) CopyFields(c, (Component)p.Value, map);
			copy.transform.mLocalPosition = position ?? source.transform.position;
			copy.transform.mLocalRotation = rotation ?? source.transform.rotation;
			copy.transform.mLocalScale = source.transform.lossyScale;
			if (copy.activeInHierarchy && !mLoading)
				foreach (Component c in copy.GetComponentsInChildren<Component>(false)) Awaken(c);
			return original is Component ? (Object)map[original] : copy;
		}

		static GameObject CloneTree(GameObject source, Dictionary<object, object> map)
		{
			GameObject copy = new GameObject(source.name);
			copy.mActiveSelf = source.mActiveSelf;
			copy.tag = source.tag;
			copy.layer = source.layer;
			map[source] = copy;
			map[source.transform] = copy.transform;
			foreach (Component c in source.mComponents)
			{
				if (c is Transform) continue;
				Component cc = (Component)Activator.CreateInstance(c.GetType(), true);
				cc.mGameObject = copy;
				copy.mComponents.Add(cc);
				if (cc is Collider col) mColliders.Add(col);
				map[c] = cc;
			}
			foreach (Transform child in source.transform.mChildren)
			{
				GameObject cc = CloneTree(child.gameObject, map);
				cc.transform.mParent = copy.transform;
				copy.transform.mChildren.Add(cc.transform);
			}
			return copy;
		}

		static void CopyFields(Component from, Component to, Dictionary<object, object> map)
		{
			for (Type t = from.GetType(); t != typeof(Component) && t != null; t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if ((f.Attributes & FieldAttributes.NotSerialized) != 0 || f.IsInitOnly) continue;
					bool engine = t.Assembly == typeof(Host).Assembly;
					if (!engine && !f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
					f.SetValue(to, MapValue(f.GetValue(from), map));
				}
		}

		static object MapValue(object value, Dictionary<object, object> map)
		{
			if (value == null) return null;
			if (map.TryGetValue(value, out object mapped)) return mapped;
			if (value is Array a)
			{
				Array copy = (Array)a.Clone();
				for (int i = 0; i < a.Length; i++) copy.SetValue(MapValue(a.GetValue(i), map), i);
				return copy;
			}
			if (value is IList list && value.GetType().IsGenericType)
			{
				IList copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (object o in list) copy.Add(MapValue(o, map));
				return copy;
			}
			if (value is Material m) return m.Copy();
			Type type = value.GetType();
			if (type.IsClass && !(value is Object) && type.IsSerializable && type.Assembly != typeof(object).Assembly)
			{
				object copy = Activator.CreateInstance(type, true);
				map[value] = copy;
				foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					if (f.IsPublic || f.GetCustomAttribute<SerializeField>() != null) f.SetValue(copy, MapValue(f.GetValue(value), map));
				return copy;
			}
			return value;
		}

		#endregion
	}
}
