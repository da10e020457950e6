/*
 * Holds a shadow object reference and a padding value; it has no behaviour.
 */
using UnityEngine;

public class Shadow : MonoBehaviour
{
	public GameObject shadow;

	public float padding;
}
