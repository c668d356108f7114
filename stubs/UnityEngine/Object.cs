// Stand-in for the Unity engine: the object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour), written from the callers in src/. Not the engine; it does the plain work the
// scripts rest on.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>Marks a non-public field as set in the inspector.</summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	/// <summary>Hides a public field from the inspector.</summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }

	/// <summary>An inspector tooltip.</summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }

	/// <summary>An inspector slider range.</summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }

	/// <summary>Base of everything the engine owns; a destroyed object compares equal to null.</summary>
	public class Object
	{
		[NonSerialized] internal bool mDestroyed;
		[NonSerialized] private string mName;

		public virtual string name { get { return mName; } set { mName = value; } }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.mDestroyed; }

		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static implicit operator bool(Object o) { return !IsNull(o); }

		public override bool Equals(object other) { return other is Object o ? this == o : other == null && IsNull(this); }

		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>
		/// Gives the bare name, unlike Unity, whose ToString adds the type in parentheses after the
		/// name.
		/// </summary>
		public override string ToString() { return name; }

		/// <summary>Destroys the object at the end of the frame.</summary>
		public static void Destroy(Object obj) { Destroy(obj, 0f); }

		/// <summary>Destroys the object after a delay in scaled seconds.</summary>
		public static void Destroy(Object obj, float t)
		{
			if (IsNull(obj)) return;
			Host.mPendingDestroy.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}

		public static Object Instantiate(Object original) { return Host.Clone(original, null, null); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Host.Clone(original, position, rotation); }

		public static T Instantiate<T>(T original) where T : Object { return (T)Host.Clone(original, null, null); }

		public static T FindObjectOfType<T>() where T : Object
		{
			T[] all = FindObjectsOfType<T>();
			return all.Length == 0 ? null : all[0];
		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			List<T> list = new List<T>();
			foreach (GameObject go in Host.mObjects.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.mComponents)
						if (c is T t && !c.mDestroyed) list.Add(t);
			return list.ToArray();
		}
	}

	/// <summary>A named node of the scene holding components.</summary>
	public sealed class GameObject : Object
	{
		[NonSerialized] internal readonly List<Component> mComponents = new List<Component>();
		[NonSerialized] internal bool mActiveSelf = true;
		[NonSerialized] internal bool mIsAsset;
		[NonSerialized] private Transform mTransform;

		/// <summary>
		/// Any string is accepted as a tag here, unlike Unity, which throws when the tag is not
		/// defined in the tag manager.
		/// </summary>
		public string tag = "Untagged";
		public int layer;

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			mTransform = new Transform();
			mTransform.mGameObject = this;
			mComponents.Add(mTransform);
			Host.mObjects.Add(this);
		}

		public Transform transform { get { return mTransform; } }

		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get { return mActiveSelf; } }

		public bool activeInHierarchy
		{
			get { return mActiveSelf && !mIsAsset && !mDestroyed && (mTransform.parent == null || mTransform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>Obsolete form of activeSelf / SetActive.</summary>
		public bool active { get { return activeSelf; } set { SetActive(value); } }

		public void SetActive(bool value)
		{
			if (value == mActiveSelf) return;
			bool wasActive = activeInHierarchy;
			mActiveSelf = value;
			if (wasActive != activeInHierarchy) Host.ActivationChanged(this, !wasActive);
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in mComponents)
				if (c is T t && !c.mDestroyed) return t;
			return null;
		}

		public T GetComponentInChildren<T>() where T : class
		{
			foreach (T t in GetComponentsInChildren<T>(false)) return t;
			return null;
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive) where T : class
		{
			List<T> list = new List<T>();
			Collect(this, includeInactive, list);
			return list.ToArray();
		}

		static void Collect<T>(GameObject go, bool includeInactive, List<T> list) where T : class
		{
			if (!includeInactive && !go.mActiveSelf) return;
			foreach (Component c in go.mComponents)
				if (c is T t && !c.mDestroyed) list.Add(t);
			foreach (Transform child in go.mTransform.mChildren.ToArray()) Collect(child.gameObject, includeInactive, list);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.mGameObject = this;
			mComponents.Add(c);
			if (c is Collider col) Host.mColliders.Add(col);
			if (activeInHierarchy && !Host.mLoading) Host.Awaken(c);
			return c;
		}

		/// <summary>Finds an active object by name, or by a path of names from a root.</summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in Host.mObjects.ToArray())
			{
				if (!go.activeInHierarchy) continue;
				if (go.name == name) return go;
				// A path with a leading slash matches no object here, unlike Unity, where the
				// slash ties the path to a root object.
				if (name.Contains("/") && go.transform.parent == null && name.StartsWith(go.name + "/"))
				{
					Transform t = go.transform.Find(name.Substring(go.name.Length + 1));
					if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
				}
			}
			return null;
		}

		public static GameObject FindWithTag(string tag)
		{
			foreach (GameObject go in Host.mObjects.ToArray())
				if (go.activeInHierarchy && go.tag == tag) return go;
			return null;
		}

	}

	/// <summary>A part of a GameObject.</summary>
	public class Component : Object
	{
		[NonSerialized] internal GameObject mGameObject;

		public GameObject gameObject { get { return mGameObject; } }

		public Transform transform { get { return mGameObject.transform; } }

		public override string name { get { return mGameObject.name; } set { mGameObject.name = value; } }

		public string tag { get { return mGameObject.tag; } set { mGameObject.tag = value; } }

		public T GetComponent<T>() where T : class { return mGameObject.GetComponent<T>(); }

		public T GetComponentInChildren<T>() where T : class { return mGameObject.GetComponentInChildren<T>(); }

		public T[] GetComponentsInChildren<T>(bool includeInactive) where T : class { return mGameObject.GetComponentsInChildren<T>(includeInactive); }

		public T[] GetComponentsInChildren<T>() where T : class { return mGameObject.GetComponentsInChildren<T>(false); }

	}

	/// <summary>A component that can be enabled and disabled.</summary>
	public class Behaviour : Component
	{
		internal bool mEnabled = true;

		public bool enabled
		{
			get { return mEnabled; }
			set
			{
				if (value == mEnabled) return;
				mEnabled = value;
				if (this is MonoBehaviour m && m.mAwoken && gameObject.activeInHierarchy) Host.Call(m, value ? "OnEnable" : "OnDisable");
			}
		}

		public bool isActiveAndEnabled { get { return mEnabled && gameObject.activeInHierarchy; } }
	}

	/// <summary>Suspends a coroutine for a time in scaled seconds.</summary>
	public sealed class WaitForSeconds
	{
		internal float mSeconds;

		public WaitForSeconds(float seconds) { mSeconds = seconds; }
	}

	/// <summary>A running coroutine.</summary>
	public sealed class Coroutine
	{
		internal IEnumerator mRoutine;
		internal float mResumeAt;
		internal int mResumeFrame;
		internal Coroutine mWaitingFor;
		internal bool mDone;
	}

	/// <summary>Base of every script; the host calls its messages by name.</summary>
	public class MonoBehaviour : Behaviour
	{
		[NonSerialized] internal bool mAwoken;
		[NonSerialized] internal bool mStarted;
		[NonSerialized] internal readonly List<Coroutine> mCoroutines = new List<Coroutine>();
		[NonSerialized] internal readonly List<Host.Invocation> mInvokes = new List<Host.Invocation>();

		public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, -1f); }

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			mInvokes.Add(new Host.Invocation { mMethod = methodName, mAt = Time.time + time, mRepeat = repeatRate });
		}

		public void CancelInvoke() { mInvokes.Clear(); }

		public void CancelInvoke(string methodName) { mInvokes.RemoveAll(i => i.mMethod == methodName); }

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine { mRoutine = routine };
			mCoroutines.Add(c);
			// The routine starts even when the object is inactive, unlike Unity, which logs an
			// error and does not start a coroutine on an inactive object.
			Host.Advance(c);
			return c;
		}

		public static void print(object message) { Debug.Log(message); }
	}
}
