/*
 * Holds the gas amount a pickup adds, read by GasObject.
 */
using UnityEngine;

public class GasParentsObject : MonoBehaviour
{
	public float gasvalue = 1f;
}
