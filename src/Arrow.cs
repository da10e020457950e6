/*
 * Points this object at a target each frame; it stays hidden until setTarget receives a non-null
 * object.
 */
using UnityEngine;

public class Arrow : MonoBehaviour
{
	public GameObject target;

	private void Start()
	{
		base.gameObject.SetActive(false);
	}

	private void Update()
	{
		if (target)
		{
			base.gameObject.transform.LookAt(target.transform);
		}
	}

	public void setTarget(GameObject a)
	{
		// A null argument hides the arrow but keeps the previous target.
		if (a == null)
		{
			base.gameObject.SetActive(false);
			return;
		}
		target = a;
		base.gameObject.SetActive(true);
	}
}
