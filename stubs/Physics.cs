// Stand-in for Unity's physics: every collider is a circle on the ground (x, z), triggers and
// collisions are found by overlap each step, and there is no collision response.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public float radius = 0.5f;
		public bool isTrigger;
		public bool enabled = true;
		internal Vector3 lastPosition;
	}

	public class Collision
	{
		public Collider collider;
		public Vector3 relativeVelocity;
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		static List<Collider> Active()
		{
			List<Collider> list = new List<Collider>();
			foreach (Collider c in Engine.All<Collider>())
				if (c.enabled && c.gameObject.activeInHierarchy) list.Add(c);
			return list;
		}

		// Hits when an active collider on a layer other than 2 (Ignore Raycast) exists.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			// The ray's origin and direction play no part, while Unity hits only colliders along
			// the ray.
			hitInfo = new RaycastHit { collider = Active().Find(c => c.gameObject.layer != 2) };
			return hitInfo.collider != null;
		}

		internal static void Step(Action fixedUpdate)
		{
			foreach (Collider c in Active()) c.lastPosition = c.transform.position;
			fixedUpdate();
			List<Collider> active = Active();
			HashSet<(Collider, Collider)> touching = Engine.touching;
			touching.RemoveWhere(p => !active.Contains(p.Item1) || !active.Contains(p.Item2));
			for (int i = 0; i < active.Count; i++)
				for (int j = i + 1; j < active.Count; j++)
				{
					Collider a = active[i], b = active[j];
					if (a.isTrigger && b.isTrigger) continue;
					Vector3 d = a.transform.position - b.transform.position;
					bool overlap = new Vector2(d.x, d.z).magnitude < a.radius + b.radius;
					bool was = touching.Contains((a, b));
					if (overlap == was) continue;
					if (overlap) touching.Add((a, b)); else touching.Remove((a, b));
					if (a.isTrigger || b.isTrigger)
					{
						string message = overlap ? "OnTriggerEnter" : "OnTriggerExit";
						Engine.SendToObject(a.gameObject, message, b);
						Engine.SendToObject(b.gameObject, message, a);
					}
					else if (overlap)
					{
						Vector3 v = ((a.transform.position - a.lastPosition) - (b.transform.position - b.lastPosition)) * (1f / Time.fixedDeltaTime);
						Engine.SendToObject(a.gameObject, "OnCollisionEnter", new Collision { collider = b, relativeVelocity = v });
						Engine.SendToObject(b.gameObject, "OnCollisionEnter", new Collision { collider = a, relativeVelocity = v * -1f });
					}
				}
		}
	}
}
