// Stand-in for the Unity 4 engine: rigidbodies that move by their velocity, box colliders that rays
// hit, and the plain data of collisions that the host fills.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
	}

	/// <summary>An axis-aligned box of this size around its object's position.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
	}

	/// <summary>A mass of 1: a force changes the velocity by itself times the step.</summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true;
		public void AddForce(Vector3 force) => velocity += force * Time.deltaTime;
		public void AddRelativeForce(Vector3 force) => AddForce(transform.rotation * force);
		internal void Step(float step)
		{
			if (useGravity) velocity += new Vector3(0, -9.81f, 0) * step;
			transform.position += velocity * step;
		}
	}

	public class CharacterJoint : Component
	{
		public Rigidbody connectedBody;
	}

	public struct ContactPoint
	{
		public Vector3 point, normal;
	}

	public class Collision
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public ContactPoint[] contacts = new ContactPoint[0];
	}

	public struct RaycastHit
	{
		public float distance;
		public Vector3 point, normal;
		public Transform transform;
	}

	public static class Physics
	{
		/// <summary>The nearest enabled box ahead, leaving out a box that holds the origin.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = default;
			bool found = false;
			Vector3 d = direction.normalized;
			float[] o = { origin.x, origin.y, origin.z }, dir = { d.x, d.y, d.z };
			foreach (BoxCollider box in Engine.Live().SelectMany(g => g.components).OfType<BoxCollider>().Where(b => b.enabled).ToList())
			{
				Vector3 c = box.transform.position, h = box.size / 2;
				float[] lo = { c.x - h.x, c.y - h.y, c.z - h.z }, hi = { c.x + h.x, c.y + h.y, c.z + h.z };
				if (Enumerable.Range(0, 3).All(i => o[i] >= lo[i] && o[i] <= hi[i])) continue;
				float near = 0, far = float.MaxValue;
				int axis = -1;
				for (int i = 0; i < 3 && near <= far; i++)
				{
					if (Math.Abs(dir[i]) < 1e-8f)
					{
						if (o[i] < lo[i] || o[i] > hi[i]) far = -1;
						continue;
					}
					float t1 = (lo[i] - o[i]) / dir[i], t2 = (hi[i] - o[i]) / dir[i];
					if (Math.Min(t1, t2) > near) { near = Math.Min(t1, t2); axis = i; }
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (axis < 0 || near > far || found && near >= hitInfo.distance) continue;
				float[] n = new float[3];
				n[axis] = dir[axis] > 0 ? -1 : 1;
				hitInfo = new RaycastHit { distance = near, point = origin + d * near, normal = new Vector3(n[0], n[1], n[2]), transform = box.transform };
				found = true;
			}
			return found;
		}
	}
}
