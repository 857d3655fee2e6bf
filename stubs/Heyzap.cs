// Stand-in for the Heyzap ads SDK. It serves ads only after HeyzapAds.Start; a fetch makes an ad
// ready, and showing one uses it up and prints "ad heyzap <kind>". The incentivized fetch tells the
// display listener "available" (or "fetch_failed" before Start), and show tells it
// "incentivized_result_complete".
using System;

namespace Heyzap
{
	public static class HeyzapAds
	{
		internal static bool started;

		public static void Start(string publisherId, int options) { started = true; }

		internal static void Reset()
		{
			started = false;
			HZInterstitialAd.ready = false;
			HZIncentivizedAd.ready = false;
			HZIncentivizedAd.listener = null;
		}
	}

	public static class HZInterstitialAd
	{
		internal static bool ready;

		public static void Fetch() { ready |= HeyzapAds.started; }
		public static bool IsAvailable() { return ready; }

		public static void Show()
		{
			if (!ready)
				return;
			ready = false;
			Console.WriteLine("ad heyzap interstitial");
		}
	}

	public static class HZIncentivizedAd
	{
		public delegate void AdDisplayListener(string state, string tag);

		internal static bool ready;
		internal static AdDisplayListener listener;

		public static void setDisplayListener(AdDisplayListener displayListener) { listener = displayListener; }
		public static bool isAvailable() { return ready; }

		public static void fetch()
		{
			ready |= HeyzapAds.started;
			listener?.Invoke(ready ? "available" : "fetch_failed", "");
		}

		public static void show()
		{
			if (!ready)
				return;
			ready = false;
			Console.WriteLine("ad heyzap incentivized");
			listener?.Invoke("incentivized_result_complete", "");
		}
	}
}
