// Stand-in for the AppLovin SDK. It serves ads only after SetSdkKey and InitializeSdk; a preload
// makes an interstitial ready, and showing it uses it up and prints "ad applovin interstitial".
using System;

public static class AppLovin
{
	static string sdkKey;
	static bool started, preloaded;

	internal static void Reset()
	{
		sdkKey = null;
		started = preloaded = false;
	}

	public static void SetSdkKey(string key) { sdkKey = key; }
	public static void InitializeSdk() { started = sdkKey != null; }
	public static void PreloadInterstitial() { preloaded |= started; }
	public static bool HasPreloadedInterstitial() { return preloaded; }

	public static void ShowInterstitial()
	{
		if (!preloaded)
			return;
		preloaded = false;
		Console.WriteLine("ad applovin interstitial");
	}
}
