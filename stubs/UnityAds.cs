// Stand-in for the Unity Ads service (UnityEngine.Advertisements): no video is fetched or played;
// each call prints what it does, and the shows are counted.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public bool pause;
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		static bool initialized;
		public static int shown;
		public static string gameId;
		/// <summary>The outcome the next shown ad reports; a test may set another.</summary>
		public static ShowResult result = ShowResult.Finished;

		public static bool isSupported { get { return true; } }
		public static bool allowPrecache;

		public static void Initialize (string appId, bool testMode)
		{
			Console.WriteLine ("Advertisement.Initialize " + appId);
			initialized = true;
			gameId = appId;
		}

		public static bool isReady (string zoneId) { return initialized; }

		public static void Show (string zoneId, ShowOptions options)
		{
			ShowResult outcome = initialized ? result : ShowResult.Failed;
			if (initialized) {
				shown++;
				Console.WriteLine ("Advertisement.Show video ad " + shown);
			}
			options?.resultCallback?.Invoke (outcome);
		}

		internal static void Reset ()
		{
			initialized = false;
			gameId = null;
			shown = 0;
			result = ShowResult.Finished;
		}
	}
}
