/*
 * Ends a rocket on trigger contact: hitting Ground spawns a dirt effect, hitting an AICollider
 * spawns the explosion and virtual explosion prefabs, and either way the rocket is destroyed.
 */
using System;
using UnityEngine;

public class Rocket : MonoBehaviour
{
	public GameObject explosionPrefab;

	public GameObject dirtPrefab;

	public GameObject virtulexplosion;

	private void OnTriggerEnter(Collider other)
	{
		// Spawned effects copy the rocket's rotation; other tags leave the rocket flying.
		if (other.gameObject.tag == "Ground")
		{
			UnityEngine.Object.Instantiate(dirtPrefab, base.transform.position, base.transform.rotation);
			UnityEngine.Object.Destroy(base.gameObject);
		}
		if (other.gameObject.tag == "AICollider")
		{
			UnityEngine.Object.Instantiate(explosionPrefab, base.transform.position, base.transform.rotation);
			UnityEngine.Object.Instantiate(virtulexplosion, base.transform.position, base.transform.rotation);
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}
}
