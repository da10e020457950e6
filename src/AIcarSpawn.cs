/*
 * Periodically spawns the AI car prefab at this object's position and increments the shared
 * GameMgr AI car count.
 */
using System;
using UnityEngine;

public class AIcarSpawn : MonoBehaviour
{
	public GameObject AIcarpreb;

	public float respawntime = 15f;

	private float timepadding;

	private GameMgr gamemanagerscript;

	private void Start()
	{
		gamemanagerscript = GameObject.Find("GameManager").GetComponent<GameMgr>();
	}

	private void Update()
	{
		timepadding += Time.deltaTime;
		// The timer keeps running while spawning is blocked, so a car appears on the first frame
		// the cap or player-death condition clears.
		if (timepadding >= respawntime && gamemanagerscript.currentAIcarnum < gamemanagerscript.maxAIcarnum && !gamemanagerscript.isplayerdie)
		{
			timepadding = 0f;
			UnityEngine.Object.Instantiate(AIcarpreb, base.transform.position, Quaternion.identity);
			gamemanagerscript.currentAIcarnum++;
		}
	}
}
