/*
 * Opens a store listing of more games in the browser; getMoreGames always uses the Android store
 * page.
 */
using UnityEngine;

public class MoreGames : MonoBehaviour
{
	private void loadAndroidGames()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=examplestudio");
	}

	private void loadiOSGames()
	{
		Application.OpenURL("https://itunes.apple.com/us/artist/example-studio/id000000000");
	}

	public void getMoreGames()
	{
		loadAndroidGames();
	}
}
