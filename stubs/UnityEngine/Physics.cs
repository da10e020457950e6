// Stands in for Unity's UnityEngine physics (no physics engine here): bodies keep the velocities
// that forces give them, and contacts are reported by the host with SendMessage.
using System;
using System.Linq;

namespace UnityEngine
{
	public enum ForceMode
	{
		Force,
		Impulse
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;

		public Vector3 angularVelocity;

		public void AddForce(Vector3 force)
		{
			velocity += force;
		}

		public void AddTorque(Vector3 torque, ForceMode mode)
		{
			angularVelocity += torque;
		}

		/// <summary>Pushes away from the position, weaker with distance and none beyond the radius.</summary>
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier, ForceMode mode)
		{
			Vector3 away = transform.position - explosionPosition + new Vector3(0f, upwardsModifier, 0f);
			float distance = away.magnitude;
			if (distance > 0f)
			{
				velocity += away * (explosionForce * Math.Max(0f, 1f - distance / explosionRadius) / distance);
			}
		}
	}

	public class Collider : Component
	{
		public Rigidbody attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t; t = t.parent)
				{
					if (t.rigidbody)
					{
						return t.rigidbody;
					}
				}
				return null;
			}
		}
	}

	public class Collision
	{
		public GameObject gameObject;

		public Collision(GameObject other)
		{
			gameObject = other;
		}
	}

	public static class Physics
	{
		public static Collider[] OverlapSphere(Vector3 position, float radius)
		{
			return GameObject.all.Where(g => g.activeInHierarchy && (g.transform.position - position).magnitude <= radius)
				.SelectMany(g => g.components.OfType<Collider>()).ToArray();
		}
	}
}
