/*
 * After a 0.6 second delay, hides the banner obtained from the GoogleADMob object's
 * GoogleMobileADScript.
 */
using UnityEngine;

public class CloseADS : MonoBehaviour
{
	private GoogleMobileADScript GoogleADMob;

	private void Start()
	{
		GoogleADMob = GameObject.Find("GoogleADMob").GetComponent<GoogleMobileADScript>();
		Invoke("hideads", 0.6f);
	}

	private void hideads()
	{
		GoogleADMob.GetBanner().Hide();
	}
}
