// Stand-in for the AdMob service (GoogleMobileAds.Api): a load fills at once; nothing is fetched
// or drawn. Each call prints what it does, and the ads shown are counted.
using System;

namespace GoogleMobileAds.Api
{
	public enum AdPosition { Top, Bottom }

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize ();
	}

	public class AdRequest
	{
		public class Builder
		{
			public Builder AddTestDevice (string deviceId) { return this; }
			public AdRequest Build () { return new AdRequest (); }
		}
	}

	public class BannerView
	{
		public static int shown;
		readonly AdPosition position;

		public BannerView (string adUnitId, AdSize size, AdPosition position) { this.position = position; }

		public void LoadAd (AdRequest request)
		{
			shown++;
			Console.WriteLine ("BannerView shown at " + position);
		}
	}

	public class InterstitialAd
	{
		public static int shown;
		bool loaded;

		public InterstitialAd (string adUnitId) { }
		public void LoadAd (AdRequest request) { loaded = true; }
		public bool IsLoaded () { return loaded; }

		public void Show ()
		{
			shown++;
			Console.WriteLine ("InterstitialAd shown");
		}
	}
}
