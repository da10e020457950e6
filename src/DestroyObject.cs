/*
 * Removes this object after delay seconds, optionally detaching its children first and pushing
 * each child that has a rigidbody away from the center, then destroying those children after 15
 * seconds.
 */
using System;
using UnityEngine;

public class DestroyObject : MonoBehaviour
{
	public AudioClip destroySound;

	public float delay;

	public bool destroyChildren;

	public float pushChildAmount;

	private void Start()
	{
		// Children are cached before DetachChildren so they can still be pushed after leaving the
		// hierarchy.
		Transform[] children = new Transform[base.transform.childCount];
		for (int i = 0; i < base.transform.childCount; i++)
		{
			children[i] = base.transform.GetChild(i);
		}
		if (!destroyChildren)
		{
			base.transform.DetachChildren();
		}
		foreach (Transform child in children)
		{
			if (child.rigidbody && pushChildAmount != 0f)
			{
				Vector3 direction = child.position - base.transform.position;
				child.rigidbody.AddForce(direction * pushChildAmount);
				child.rigidbody.AddTorque(Vector3.left * 1000f, ForceMode.Impulse);
				UnityEngine.Object.Destroy(child.gameObject, 15f);
			}
		}
		if (destroySound)
		{
			AudioSource.PlayClipAtPoint(destroySound, base.transform.position);
		}
		UnityEngine.Object.Destroy(base.gameObject, delay);
	}
}
