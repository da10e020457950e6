using System;
using UnityEngine;

public class GasObject : MonoBehaviour
{
	private GameMgr gamemangerscript;

	private void Start()
	{
		gamemangerscript = GameObject.Find("GameManager").GetComponent<GameMgr>();
	}

	/// <summary>
	/// The trigger is a child; the gas amount and the object destroyed belong to its parent.
	/// </summary>
	private void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			gamemangerscript.setTarget(null);
			gamemangerscript.gasprocess.value += base.gameObject.transform.parent.gameObject.GetComponent<GasParentsObject>().gasvalue;
			// The gauge is capped at 1: 0.7 plus 1 gives 1.
			if (gamemangerscript.gasprocess.value > 1f)
			{
				gamemangerscript.gasprocess.value = 1f;
			}
			gamemangerscript.gasobjectisgenerated = false;
			UnityEngine.Object.Destroy(base.gameObject.transform.parent.gameObject);
		}
	}
}
