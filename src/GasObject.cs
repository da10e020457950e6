/*
 * On contact with the Player, clears the GameMgr target, adds the parent's GasParentsObject
 * gasvalue to the gas bar capped at 1, allows a new pickup to be generated, and destroys the
 * parent.
 */
using System;
using UnityEngine;

public class GasObject : MonoBehaviour
{
	private GameMgr gamemanagerscript;

	private void Start()
	{
		gamemanagerscript = GameObject.Find("GameManager").GetComponent<GameMgr>();
	}

	private void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			gamemanagerscript.setTarget(null);
			gamemanagerscript.gasprocess.value += base.gameObject.transform.parent.gameObject.GetComponent<GasParentsObject>().gasvalue;
			if (gamemanagerscript.gasprocess.value > 1f)
			{
				gamemanagerscript.gasprocess.value = 1f;
			}
			gamemanagerscript.gasobjectisgenerated = false;
			UnityEngine.Object.Destroy(base.gameObject.transform.parent.gameObject);
		}
	}
}
