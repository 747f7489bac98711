// Engine stand-in: plain physics. Rigidbodies fall and move by their velocity; box colliders are
// axis-aligned boxes about their object; overlaps send trigger and collision messages, and a solid
// overlap pushes the rigidbody out along the axis of least overlap. Rays find the nearest box.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public bool useGravity = true;

		/// <summary>
		/// Adds the numbers straight to angularVelocity, with no inertia and no turn into world
		/// axes, and Step never rotates a body by it, unlike Unity, where a relative torque spins
		/// the body about its own axes.
		/// </summary>
		public void AddRelativeTorque(float x, float y, float z) { angularVelocity = angularVelocity + new Vector3(x, y, z); }
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
		/// <summary>
		/// The box ignores the object's rotation and scale and stays axis-aligned about position
		/// plus center, unlike Unity, whose box collider turns and scales with its transform.
		/// </summary>
		internal Vector3 min { get { return transform.position + center - size * 0.5f; } }
		internal Vector3 max { get { return transform.position + center + size * 0.5f; } }

		internal bool Holds(Vector3 p)
		{
			Vector3 lo = min, hi = max;
			return p.x > lo.x && p.x < hi.x && p.y > lo.y && p.y < hi.y && p.z > lo.z && p.z < hi.z;
		}
	}

	public class Collision
	{
		public GameObject gameObject;
		public Collider collider;
		public Transform transform { get { return gameObject.transform; } }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public Transform transform;
		public Collider collider;
		public float distance;
	}

	public static class Physics
	{
		public const float Gravity = 9.81f;
		static HashSet<KeyValuePair<Collider, Collider>> contacts = new HashSet<KeyValuePair<Collider, Collider>>();

		internal static void Reset() { contacts.Clear(); }

		internal static void Step(float dt)
		{
			if (dt == 0) return;
			HashSet<KeyValuePair<Collider, Collider>> touching = new HashSet<KeyValuePair<Collider, Collider>>();
			List<BoxCollider> colliders = Engine.Live<BoxCollider>();
			foreach (Rigidbody body in Engine.Live<Rigidbody>())
			{
				if (body.useGravity) body.velocity.y -= Gravity * dt;
				body.transform.position = body.transform.position + body.velocity * dt;
				BoxCollider own = body.GetComponent<BoxCollider>();
				if (own == null) continue;
				foreach (BoxCollider other in colliders)
				{
					int axis;
					float push;
					if (body.destroyed || other.destroyed || other.gameObject == body.gameObject || !Overlap(own, other, out axis, out push)) continue;
					KeyValuePair<Collider, Collider> pair = new KeyValuePair<Collider, Collider>(own, other);
					bool wasTouching = contacts.Contains(pair);
					touching.Add(pair);
					if (own.isTrigger || other.isTrigger)
					{
						if (wasTouching) continue;
						other.gameObject.SendMessage("OnTriggerEnter", own);
						body.gameObject.SendMessage("OnTriggerEnter", other);
						continue;
					}
					Vector3 p = body.transform.position;
					p[axis] += push;
					body.transform.position = p;
					body.velocity[axis] = 0;
					string message = wasTouching ? "OnCollisionStay" : "OnCollisionEnter";
					body.gameObject.SendMessage(message, new Collision { gameObject = other.gameObject, collider = other });
					other.gameObject.SendMessage(message, new Collision { gameObject = body.gameObject, collider = own });
				}
			}
			// Pairs that stopped touching are simply dropped, so no OnTriggerExit or
			// OnCollisionExit is ever sent, unlike Unity, which sends both.
			contacts = touching;
		}

		static bool Overlap(BoxCollider a, BoxCollider b, out int axis, out float push)
		{
			Vector3 aMin = a.min, aMax = a.max, bMin = b.min, bMax = b.max;
			axis = 0;
			push = 0;
			float least = float.MaxValue;
			for (int i = 0; i < 3; i++)
			{
				float overlap = Math.Min(aMax[i], bMax[i]) - Math.Max(aMin[i], bMin[i]);
				if (overlap <= 0) return false;
				if (overlap < least)
				{
					least = overlap;
					axis = i;
				}
			}
			push = aMin[axis] + aMax[axis] < bMin[axis] + bMax[axis] ? -least : least;
			return true;
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray.origin, ray.direction, out hitInfo); }

		/// <summary>The nearest collider that the ray meets, leaving out any that holds the origin.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			direction = direction.normalized;
			float nearest = float.MaxValue;
			foreach (BoxCollider box in Engine.Live<BoxCollider>())
			{
				if (box.Holds(origin)) continue;
				float enter = 0, exit = float.MaxValue;
				Vector3 lo = box.min, hi = box.max;
				for (int i = 0; i < 3 && enter <= exit; i++)
				{
					if (direction[i] == 0)
					{
						if (origin[i] < lo[i] || origin[i] > hi[i]) enter = float.MaxValue;
						continue;
					}
					float t1 = (lo[i] - origin[i]) / direction[i], t2 = (hi[i] - origin[i]) / direction[i];
					enter = Math.Max(enter, Math.Min(t1, t2));
					exit = Math.Min(exit, Math.Max(t1, t2));
				}
				if (enter > exit || enter >= nearest) continue;
				nearest = enter;
				hitInfo = new RaycastHit { point = origin + direction * enter, transform = box.transform, collider = box, distance = enter };
			}
			return hitInfo.collider != null;
		}
	}
}
