/*
 * Asynchronously loads the scene whose name was saved under the Scene key.
 */
using System.Collections;
using UnityEngine;

public class Loading : MonoBehaviour
{
	private void Start()
	{
		StartCoroutine(loadScene());
	}

	private IEnumerator loadScene()
	{
		yield return Application.LoadLevelAsync(PlayerPrefs.GetString("Scene"));
	}
}
