using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAdsHelper
{
	public static bool isReady (string zoneId)
	{
		return Advertisement.isReady (zoneId);
	}

	public static void ShowAd (string zoneId, bool pauseGameDuringAd)
	{
		ShowOptions options = new ShowOptions ();
		options.pause = pauseGameDuringAd;
		options.resultCallback = HandleShowResult;
		Advertisement.Show (zoneId, options);
	}

	private static void HandleShowResult (ShowResult result)
	{
		// A video watched to the end skips the next 3, as lbl_notify_ad promises.
		if (result == ShowResult.Finished) {
			PlayerPrefs.SetInt ("SkipAds", 3);
			PlayerPrefs.Save ();
		}
	}
}
