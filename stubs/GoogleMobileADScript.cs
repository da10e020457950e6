// Stands in for the Google Mobile Ads wrapper (no ad service here): no ad is fetched; it keeps
// whether the banner shows and how many interstitials were shown.
using UnityEngine;

public class GoogleMobileADScript : MonoBehaviour
{
	public class BannerView
	{
		/// <summary>The banner shows once the wrapper has loaded it.</summary>
		public bool shown = true;

		public void Show()
		{
			shown = true;
		}

		public void Hide()
		{
			shown = false;
		}
	}

	private BannerView banner = new BannerView();

	public int interstitials;

	public BannerView GetBanner()
	{
		return banner;
	}

	public void ShowInterstitial()
	{
		interstitials++;
	}
}
