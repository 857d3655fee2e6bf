// Stand-in for the StartApp ads SDK. It serves ads only after init; loadAd makes an ad ready, and
// showAd uses it up and prints "ad startapp interstitial".
using System;

namespace StartApp
{
	public static class StartAppWrapper
	{
		static bool started, loaded;

		internal static void Reset() { started = loaded = false; }

		public static void init() { started = true; }
		public static void loadAd() { loaded |= started; }

		public static void showAd()
		{
			if (!loaded)
				return;
			loaded = false;
			Console.WriteLine("ad startapp interstitial");
		}

		public static void showSplash()
		{
			if (started)
				Console.WriteLine("ad startapp splash");
		}
	}
}
