// Stand-in for the Unity engine: plain physics. Rigidbodies move in the fixed step under gravity
// and forces; box and sphere colliders are boxes; a moving body's first overlap with another
// collider sends OnTriggerEnter or OnCollisionEnter; Raycast hits those boxes. Written from the
// callers in src/.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>How a force is applied.</summary>
	public enum ForceMode { Force, Impulse, VelocityChange, Acceleration }

	/// <summary>A body moved by the physics step.</summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true;
		public bool isKinematic;
		public float mass = 1f;

		public void AddForce(Vector3 force) { AddForce(force, ForceMode.Force); }

		public void AddForce(Vector3 force, ForceMode mode)
		{
			if (isKinematic) return;
			switch (mode)
			{
				case ForceMode.Force: velocity += force / mass * Time.fixedDeltaTime; break;
				case ForceMode.Acceleration: velocity += force * Time.fixedDeltaTime; break;
				case ForceMode.Impulse: velocity += force / mass; break;
				default: velocity += force; break;
			}
		}

		public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z)); }
	}

	/// <summary>A collision volume: an axis-aligned box around its transform.</summary>
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public Vector3 center;

		internal virtual Vector3 LocalSize { get { return Vector3.one; } }

		internal Vector3 Min { get { return Center - Extents; } }

		internal Vector3 Max { get { return Center + Extents; } }

		Vector3 Center { get { return transform.TransformPoint(center); } }

		Vector3 Extents
		{
			get
			{
				// Rotation is ignored, so the box always lies along the world axes, unlike Unity,
				// where a box collider turns with its transform.
				Vector3 s = Vector3.Scale(transform.lossyScale, LocalSize) * 0.5f;
				return new Vector3(Mathf.Abs(s.x), Mathf.Abs(s.y), Mathf.Abs(s.z));
			}
		}

		/// <summary>
		/// Only the collider's own object is searched, unlike Unity, which also finds a rigidbody
		/// on a parent object.
		/// </summary>
		public Rigidbody attachedRigidbody { get { return GetComponent<Rigidbody>(); } }

		internal bool Live { get { return enabled && !mDestroyed && gameObject.activeInHierarchy; } }
	}

	/// <summary>A box collider.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;

		internal override Vector3 LocalSize { get { return size; } }
	}

	/// <summary>A sphere collider, treated as its bounding box.</summary>
	public class SphereCollider : Collider
	{
		public float radius = 0.5f;

		internal override Vector3 LocalSize { get { return Vector3.one * radius * 2f; } }
	}

	/// <summary>What a body hit.</summary>
	public class Collision
	{
		public Collider collider;

		public GameObject gameObject { get { return collider.gameObject; } }

		public Transform transform { get { return collider.transform; } }

		public Rigidbody rigidbody { get { return collider.attachedRigidbody; } }
	}

	/// <summary>Where a ray hit.</summary>
	public struct RaycastHit
	{
		public Vector3 point;
		public float distance;
		public Collider collider;

		public Transform transform { get { return collider == null ? null : collider.transform; } }

		public Rigidbody rigidbody { get { return collider == null ? null : collider.attachedRigidbody; } }
	}

	/// <summary>Gravity, the fixed step's motion and contacts, and ray casts.</summary>
	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);

		internal static readonly HashSet<(Collider, Collider)> mOverlaps = new HashSet<(Collider, Collider)>();

		internal static void Simulate(float dt)
		{
			foreach (Collider c in Host.mColliders.ToArray())
			{
				Rigidbody body = c.Live ? c.attachedRigidbody : null;
				if (body == null || body.isKinematic) continue;
				if (body.useGravity) body.velocity += gravity * dt;
				body.transform.position += body.velocity * dt;
			}
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			Collider[] all = Host.mColliders.ToArray();
			foreach (Collider a in all)
			{
				if (!a.Live || a.attachedRigidbody == null) continue;
				foreach (Collider b in all)
				{
					if (a == b || !b.Live || !Overlap(a, b)) continue;
					if (b.attachedRigidbody != null && now.Contains((b, a))) continue;
					now.Add((a, b));
					// Bodies are never pushed apart; a contact only sends messages, unlike Unity,
					// which resolves solid contacts.
					if (mOverlaps.Contains((a, b)) || mOverlaps.Contains((b, a))) continue;
					Contact(a, b);
				}
			}
			mOverlaps.Clear();
			mOverlaps.UnionWith(now);
		}

		static bool Overlap(Collider a, Collider b)
		{
			Vector3 amin = a.Min, amax = a.Max, bmin = b.Min, bmax = b.Max;
			return amin.x <= bmax.x && amax.x >= bmin.x && amin.y <= bmax.y && amax.y >= bmin.y && amin.z <= bmax.z && amax.z >= bmin.z;
		}

		static void Contact(Collider a, Collider b)
		{
			bool trigger = a.isTrigger || b.isTrigger;
			Send(a, b, trigger);
			if (a.Live && b.Live) Send(b, a, trigger);
		}

		static void Send(Collider self, Collider other, bool trigger)
		{
			// Disabled scripts get no message here, unlike Unity, which sends trigger and
			// collision events to disabled MonoBehaviours.
			foreach (Component c in self.gameObject.mComponents.ToArray())
				if (c is MonoBehaviour m && m.mEnabled && m.mAwoken && !m.mDestroyed)
				{
					if (trigger) Host.Call(m, "OnTriggerEnter", other);
					else Host.Call(m, "OnCollisionEnter", new Collision { collider = other });
				}
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			return Raycast(origin, direction, out hitInfo, Mathf.Infinity, -1);
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			return Raycast(origin, direction, out hitInfo, maxDistance, -1);
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray.origin, ray.direction, out hitInfo, Mathf.Infinity, -1); }

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) { return Raycast(ray.origin, ray.direction, out hitInfo, maxDistance, -1); }

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask) { return Raycast(ray.origin, ray.direction, out hitInfo, maxDistance, layerMask); }

		/// <summary>Casts a ray against the collider boxes of the layers in the mask; the nearest hit wins.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = new RaycastHit();
			Vector3 d = direction.normalized;
			float best = maxDistance;
			bool found = false;
			foreach (Collider c in Host.mColliders.ToArray())
			{
				if (!c.Live || (layerMask & (1 << c.gameObject.layer)) == 0) continue;
				// An origin inside a box gives a hit at distance zero, unlike Unity, whose raycast
				// does not detect colliders it starts inside.
				if (Slab(origin, d, c.Min, c.Max, out float t) && t <= best)
				{
					best = t;
					found = true;
					hitInfo = new RaycastHit { point = origin + d * t, distance = t, collider = c };
				}
			}
			return found;
		}

		static bool Slab(Vector3 o, Vector3 d, Vector3 min, Vector3 max, out float t)
		{
			float near = 0f, far = float.PositiveInfinity;
			t = 0;
			for (int i = 0; i < 3; i++)
			{
				if (Mathf.Abs(d[i]) < 1e-8f)
				{
					if (o[i] < min[i] || o[i] > max[i]) return false;
					continue;
				}
				float t1 = (min[i] - o[i]) / d[i], t2 = (max[i] - o[i]) / d[i];
				if (t1 > t2) { float s = t1; t1 = t2; t2 = s; }
				near = Mathf.Max(near, t1);
				far = Mathf.Min(far, t2);
				if (near > far) return false;
			}
			t = near;
			return true;
		}
	}
}
