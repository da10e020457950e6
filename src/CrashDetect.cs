/*
 * Ends the run on any collision with something not tagged AudiWheel or Ground: it flags the player
 * dead in GameMgr, spawns the effect and wreck prefabs at this position, and deactivates this
 * object.
 */
using System;
using UnityEngine;

public class CrashDetect : MonoBehaviour
{
	public GameObject psbang;

	public GameObject crashedCarPrefab;

	private GameMgr gamemanagerscript;

	private void Start()
	{
		gamemanagerscript = GameObject.Find("GameManager").GetComponent<GameMgr>();
	}

	private void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.tag != "AudiWheel" && collision.gameObject.tag != "Ground")
		{
			gamemanagerscript.isplayerdie = true;
			UnityEngine.Object.Instantiate(psbang, base.transform.position, Quaternion.identity);
			UnityEngine.Object.Instantiate(crashedCarPrefab, base.transform.position, Quaternion.identity);
			base.gameObject.SetActive(false);
		}
	}
}
