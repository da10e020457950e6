/*
 * Applies one impulse explosion force to each distinct rigidbody within explosionRadius, one frame
 * after this object spawns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Explosion : MonoBehaviour
{
	public float explosionForce = 5f;

	public float explosionRadius = 10f;

	private IEnumerator Start()
	{
		yield return null;
		Collider[] cols = Physics.OverlapSphere(base.transform.position, explosionRadius);
		List<Rigidbody> rigidbodies = new List<Rigidbody>();
		foreach (Collider col in cols)
		{
			// Colliders without a rigidbody are skipped, and a rigidbody with several colliders is
			// collected once, so it is pushed only once.
			if (col.attachedRigidbody != null && !rigidbodies.Contains(col.attachedRigidbody))
			{
				rigidbodies.Add(col.attachedRigidbody);
			}
		}
		foreach (Rigidbody rb in rigidbodies)
		{
			rb.AddExplosionForce(explosionForce, base.transform.position, explosionRadius, 1f, ForceMode.Impulse);
		}
	}
}
