/*
 * Bobs the object vertically around its starting height in a sine wave whose total travel is
 * Height, with a random phase so copies drift out of sync.
 */
using System;
using UnityEngine;

public class Float : MonoBehaviour
{
	internal float OriginalPosition;

	internal float Phase;

	public float Height = 0.2f;

	public int Speed = 5;

	private void Start()
	{
		Phase = UnityEngine.Random.value;
		OriginalPosition = base.transform.position.y;
	}

	private void Update()
	{
		base.transform.position = new Vector3(base.transform.position.x, OriginalPosition + Mathf.Sin((Time.time + Phase) * Speed) * Height / 2f, base.transform.position.z);
	}
}
