/*
 * Reloads the current scene, so the round starts over from scratch.
 */
using UnityEngine;

public class RetryButtonEvents : MonoBehaviour {

	
	
	public void playgame () {
		Application.LoadLevel(Application.loadedLevel);
	}
}
