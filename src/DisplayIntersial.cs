/*
 * Requests one interstitial when the scene starts and shows it on the first frame it reports
 * loaded; Showed keeps Update from showing it again.
 */
using GoogleMobileAds.Api;
using UnityEngine;

public class DisplayIntersial : MonoBehaviour
{
	private InterstitialAd interstitial;
	private bool Showed;
	
	// Use this for initialization
	void Start ()
	{
		interstitial = new InterstitialAd ("YOUR_INTERSTITIAL_AD_UNIT_ID");
		AdRequest request = new AdRequest.Builder ().AddTestDevice ("YOUR_TEST_DEVICE_ID").Build ();
		interstitial.LoadAd (request);
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (interstitial.IsLoaded () && !Showed) {
			Showed = true;
			interstitial.Show ();
		}
	}
}
