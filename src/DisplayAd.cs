/*
 * Shows one Unity Ads video as soon as it is ready, unless a stored SkipAds count is above zero;
 * in that case the count drops by one instead.
 */
using UnityEngine;

public class DisplayAd : MonoBehaviour {
	private bool ShowAd;
	private int DisplayAds;
	public bool ShowOnEnd;
	// Use this for initialization
	void Awake () {
		DisplayAds = PlayerPrefs.GetInt("DisplayAds");
		if(PlayerPrefs.GetInt("SkipAds",0) == 0)
		{
			ShowAd = true;
		}
		else
		{
			PlayerPrefs.SetInt("SkipAds",PlayerPrefs.GetInt("SkipAds")-1);
			PlayerPrefs.Save();
		}
		// DisplayAds becomes 101 on every wake, and becomes 0 once the ad is shown if ShowOnEnd is
		// set.
		PlayerPrefs.SetInt("DisplayAds",101);
	}
	void Start()
	{		
	}

	// Update is called once per frame
	void Update () {
		if(ShowAd && UnityAdsHelper.isReady (null))
		{
			UnityAdsHelper.ShowAd(null,true);
			ShowAd = false;
			if(ShowOnEnd)
			{PlayerPrefs.SetInt("DisplayAds",0);}
		}
	}
	public void showad()
	{
		ShowAd = true;
	}
}
