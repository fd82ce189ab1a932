// Stand-in for the Unity engine: box colliders without rotation, rigidbodies, gravity, push-out,
// contact messages and raycasts.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>A box of the given size around its object's position.</summary>
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public Vector3 size = new Vector3(1, 1, 1);

		public Bounds bounds { get { return new Bounds { extents = size * 0.5f }; } }

		/// <summary>The nearest Rigidbody on this object or above it.</summary>
		internal Rigidbody body
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
					if (t.gameObject.rigidbody != null)
						return t.gameObject.rigidbody;
				return null;
			}
		}
	}

	public struct Bounds
	{
		public Vector3 extents;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;
		public bool useGravity = true;

		/// <summary>An impulse on a body of mass 1 adds to its velocity.</summary>
		public void AddForce(float x, float y, float z, ForceMode mode)
		{
			velocity = velocity + new Vector3(x, y, z);
		}
	}

	public enum ForceMode { Impulse }

	public class Collision
	{
		public GameObject gameObject;
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		/// <summary>
		/// The direction is stored as given, unlike Unity's Ray, which normalizes it.
		/// </summary>
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
		static readonly HashSet<int> apart = new HashSet<int>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		public static void IgnoreLayerCollision(int layer1, int layer2)
		{
			apart.Add(layer1 * 32 + layer2);
			apart.Add(layer2 * 32 + layer1);
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			return Raycast(ray.origin, ray.direction, out hitInfo, float.PositiveInfinity);
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, float distance)
		{
			RaycastHit hitInfo;
			return Raycast(origin, direction, out hitInfo, distance);
		}

		/// <summary>The nearest collider along the ray, leaving out those that contain its start.</summary>
		static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			float nearest = distance;
			foreach (Collider collider in Colliders(Engine.objects))
			{
				float near = 0, far = float.PositiveInfinity;
				bool inside = true;
				Vector3 center = collider.transform.position;
				for (int axis = 0; axis < 3; axis++)
				{
					float low = center[axis] - collider.size[axis] / 2, high = center[axis] + collider.size[axis] / 2;
					bool outside = origin[axis] < low || origin[axis] > high;
					inside &= !outside;
					if (direction[axis] == 0)
					{
						if (outside)
							far = -1;
						continue;
					}
					// Because direction is not normalized, t and the distance limit count lengths
					// of direction, and every layer is tested; Unity normalizes the direction and
					// by default skips the Ignore Raycast layer.
					float t1 = (low - origin[axis]) / direction[axis], t2 = (high - origin[axis]) / direction[axis];
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (!inside && near <= far && near <= nearest)
				{
					nearest = near;
					hitInfo.transform = collider.transform;
				}
			}
			return hitInfo.transform != null;
		}

		static List<Collider> Colliders(IEnumerable<GameObject> objects)
		{
			List<Collider> colliders = new List<Collider>();
			foreach (GameObject go in objects)
				if (go.active)
					foreach (Component component in go.components)
						if (component is Collider && ((Collider) component).enabled)
							colliders.Add((Collider) component);
			return colliders;
		}

		/// <summary>
		/// Gravity and velocity move the bodies; a body's solid colliders are pushed out of the solid
		/// colliders of other bodies along the axis of least overlap. Then pairs that begin to touch
		/// get OnTriggerEnter or OnCollisionEnter.
		/// </summary>
		internal static void Step(GameObject[] live)
		{
			foreach (GameObject go in live)
			{
				Rigidbody body = go.rigidbody;
				if (go.active && body != null && !body.isKinematic)
				{
					if (body.useGravity)
						body.velocity = body.velocity + gravity * Time.deltaTime;
					go.transform.position = go.transform.position + body.velocity * Time.deltaTime;
				}
			}
			List<Collider> colliders = Colliders(live);
			Rigidbody[] bodies = colliders.ConvertAll(c => c.body).ToArray();
			for (int i = 0; i < colliders.Count; i++)
			{
				Rigidbody body = bodies[i];
				if (body == null || body.isKinematic || colliders[i].isTrigger)
					continue;
				for (int j = 0; j < colliders.Count; j++)
				{
					if (bodies[j] == body || colliders[j].isTrigger || Apart(colliders[i], colliders[j]))
						continue;
					Vector3 gap = colliders[i].transform.position - colliders[j].transform.position;
					int axis = -1;
					float least = float.PositiveInfinity;
					for (int a = 0; a < 3 && least > 0; a++)
					{
						float overlap = (colliders[i].size[a] + colliders[j].size[a]) / 2 - Math.Abs(gap[a]);
						if (overlap < least)
						{
							least = overlap;
							axis = a;
						}
					}
					if (least <= 0)
						continue;
					Vector3 push = new Vector3();
					push[axis] = gap[axis] < 0 ? -least : least;
					body.transform.position = body.transform.position + push;
					Vector3 velocity = body.velocity;
					velocity[axis] = 0;
					body.velocity = velocity;
				}
			}
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			List<(Collider, Collider)> begun = new List<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					if (bodies[i] == bodies[j] || Apart(a, b) || !Touch(a, b))
						continue;
					now.Add((a, b));
					if (!touching.Contains((a, b)) && !touching.Contains((b, a)))
						begun.Add((a, b));
				}
			touching = now;
			// Only Enter messages are sent; Unity also sends Stay and Exit messages, which this
			// stub never does.
			foreach ((Collider a, Collider b) in begun)
				if (a.isTrigger || b.isTrigger)
				{
					Engine.Send(a.gameObject, "OnTriggerEnter", b);
					Engine.Send(b.gameObject, "OnTriggerEnter", a);
				}
				else
				{
					Engine.Send(a.gameObject, "OnCollisionEnter", new Collision { gameObject = b.gameObject });
					Engine.Send(b.gameObject, "OnCollisionEnter", new Collision { gameObject = a.gameObject });
				}
		}

		static bool Apart(Collider a, Collider b)
		{
			return apart.Contains(a.gameObject.layer * 32 + b.gameObject.layer);
		}

		/// <summary>Overlapping, or meeting within 0.01.</summary>
		static bool Touch(Collider a, Collider b)
		{
			Vector3 gap = a.transform.position - b.transform.position;
			for (int axis = 0; axis < 3; axis++)
				if (Math.Abs(gap[axis]) > (a.size[axis] + b.size[axis]) / 2 + 0.01f)
					return false;
			return true;
		}
	}
}
