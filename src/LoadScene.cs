/*
 * Stores the chosen scene name, then switches to the Loading scene.
 */
using UnityEngine;

public class LoadScene : MonoBehaviour
{
	public string scenename;

	public void loadscene()
	{
		PlayerPrefs.SetString("Scene", scenename);
		Application.LoadLevel("Loading");
	}
}
