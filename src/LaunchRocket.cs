/*
 * Caches the CarControllerV2 on the same object at start and holds rocket prefab and gun
 * references.
 */
using UnityEngine;

public class LaunchRocket : MonoBehaviour
{
	public GameObject rocketPrefab;

	public GameObject gun;

	private CarControllerV2 rootcarscript;

	private void Start()
	{
		rootcarscript = base.gameObject.GetComponent<CarControllerV2>();
	}

	private void Update()
	{
	}
}
