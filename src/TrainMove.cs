/*
 * Moves the object at a constant per-second velocity and, once x falls to 9900 or below, jumps it
 * back to x 10616 so it loops.
 */
using System;
using UnityEngine;

public class TrainMove : MonoBehaviour
{
	[Serializable]
	public class Vector3andSpace
	{
		public Vector3 value;

		public Space space = Space.Self;
	}

	public Vector3andSpace moveUnitsPerSecond;

	private void LateUpdate()
	{
		if (base.transform.position.x <= 9900f)
		{
			base.transform.position = new Vector3(10616f, base.transform.position.y, base.transform.position.z);
		}
		base.transform.Translate(moveUnitsPerSecond.value * Time.deltaTime, moveUnitsPerSecond.space);
	}
}
