/*
 * Opens the game's web page in the browser when showprivate is called.
 */
using UnityEngine;

public class startObject : MonoBehaviour
{
	public void showprivate()
	{
		Application.OpenURL("https://studio.example/racingmadness");
	}
}
