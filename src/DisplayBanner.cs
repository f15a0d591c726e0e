/*
 * Loads a top banner through Google Mobile Ads on every start except the first.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class DisplayBanner : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// The stored flag defaults to 1 and is set to 10 after the check, so the first launch
		// shows no banner.
		int firststart = PlayerPrefs.GetInt ("firststart", 1);
		if (firststart == 10) {
			BannerView bannerView = new BannerView ("YOUR_BANNER_AD_UNIT_ID", AdSize.Banner, AdPosition.Top);
			AdRequest adRequest = new AdRequest.Builder ().AddTestDevice ("YOUR_TEST_DEVICE_ID").Build ();
			bannerView.LoadAd (adRequest);
		}
		PlayerPrefs.SetInt ("firststart", 10);
		PlayerPrefs.Save ();
	}
	
	// Update is called once per frame
	void Update () {}
}
