// Stand-in for the AdMob Unity plugin (namespace admob). It serves ads only after the game called
// initAdmob; a load makes an ad ready, and showing one uses it up and prints "ad admob <kind>".
// Banners print their name and position.
using System;

namespace admob
{
	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize();
	}

	public enum AdPosition { TOP_LEFT, TOP_CENTER, TOP_RIGHT }

	public static class AdmobEvent
	{
		public const string onRewarded = "onRewarded";
	}

	public delegate void AdmobEventHandler(string eventName, string msg);

	public class Admob
	{
		static Admob instance;
		bool started, interstitial, rewardedVideo;

		public event AdmobEventHandler rewardedVideoEventHandler;

		public static Admob Instance() { return instance ?? (instance = new Admob()); }

		internal static void Reset() { instance = null; }

		public void initAdmob(string bannerId, string interstitialId) { started = true; }

		public void showBannerRelative(AdSize size, AdPosition position, int marginY, string instanceName)
		{
			if (started)
				Console.WriteLine("banner " + instanceName + " " + position);
		}

		public void removeNativeBanner(string instanceName) { }

		public void loadInterstitial() { interstitial |= started; }
		public bool isInterstitialReady() { return interstitial; }

		public void showInterstitial()
		{
			if (!interstitial)
				return;
			interstitial = false;
			Console.WriteLine("ad admob interstitial");
		}

		public void loadRewardedVideo(string adUnitId) { rewardedVideo |= started; }
		public bool isRewardedVideoReady() { return rewardedVideo; }

		public void showRewardedVideo()
		{
			if (!rewardedVideo)
				return;
			rewardedVideo = false;
			Console.WriteLine("ad admob rewarded");
			rewardedVideoEventHandler?.Invoke(AdmobEvent.onRewarded, "");
		}
	}
}
