// Stand-in for the engine's physics: sphere colliders that send trigger and collision messages when
// they start to overlap, the character controller, rigidbody velocity and the camera's projection.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public float radius = 0.5f;

		internal bool Touches(Collider other)
		{
			return Vector3.Distance(transform.position, other.transform.position) < radius + other.radius;
		}
	}

	public class CharacterController : Collider
	{
		// Moves its object, then tells it of each collider that it touches.
		public void Move(Vector3 motion)
		{
			// The full motion is applied even into a solid collider, unlike Unity's Move, which
			// stops or slides at it.
			transform.position = transform.position + motion;
			foreach (Collider other in Physics.Colliders())
				if (!other.isTrigger && Physics.Apart(this, other) && Touches(other))
					Engine.Send(gameObject, "OnControllerColliderHit", new ControllerColliderHit { gameObject = other.gameObject }, true);
		}
	}

	public class Collision
	{
		public GameObject gameObject { get; internal set; }
	}

	public class ControllerColliderHit
	{
		public GameObject gameObject { get; internal set; }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;

		public void AddForce(float x, float y, float z)
		{
			velocity = velocity + new Vector3(x, y, z) * Time.step;
		}
	}

	public class Camera : Behaviour
	{
		// A perspective of 60 degrees onto a screen of 1024 by 768 pixels.
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float f = 384 / (float) Math.Tan(Math.PI / 6);
			return new Vector3(512 + p.x / p.z * f, 384 + p.y / p.z * f, p.z);
		}
	}

	internal static class Physics
	{
		static HashSet<long> touching = new HashSet<long>();

		internal static List<Collider> Colliders()
		{
			List<Collider> found = new List<Collider>();
			foreach (GameObject go in Engine.scene)
				if (!go.destroyed)
					foreach (Component c in go.components)
						if (c is Collider && ((Collider) c).enabled)
							found.Add((Collider) c);
			return found;
		}

		// Colliders of one object and its children do not touch each other.
		internal static bool Apart(Collider a, Collider b)
		{
			return Root(a.transform) != Root(b.transform);
		}

		static Transform Root(Transform t)
		{
			return t.parent == null ? t : Root(t.parent);
		}

		internal static void Step()
		{
			foreach (GameObject go in Engine.scene.ToArray())
				if (go.rigidbody != null)
					go.transform.position = go.transform.position + go.rigidbody.velocity * Time.deltaTime;
			List<Collider> colliders = Colliders();
			HashSet<long> now = new HashSet<long>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i];
					Collider b = colliders[j];
					if (!Apart(a, b) || !a.Touches(b))
						continue;
					long key = (long) Math.Min(a.GetInstanceID(), b.GetInstanceID()) << 32 | (uint) Math.Max(a.GetInstanceID(), b.GetInstanceID());
					now.Add(key);
					if (touching.Contains(key))
						continue;
					if (a.isTrigger || b.isTrigger)
					{
						Engine.Send(a.gameObject, "OnTriggerEnter", b, true);
						Engine.Send(b.gameObject, "OnTriggerEnter", a, true);
					}
					else
					{
						Engine.Send(a.gameObject, "OnCollisionEnter", new Collision { gameObject = b.gameObject }, true);
						Engine.Send(b.gameObject, "OnCollisionEnter", new Collision { gameObject = a.gameObject }, true);
					}
				}
			// Pairs that part only drop out of the set, so no OnTriggerExit or OnCollisionExit is
			// sent, unlike Unity.
			touching = now;
		}
	}
}
