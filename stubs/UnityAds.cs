// Stand-in for Unity Ads (UnityEngine.Advertisements). It serves ads only after Initialize, loading
// the next one by itself; a show prints "ad unityads <zone>" and, once the ad is over, calls back
// Finished; before Initialize it calls back Failed.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		static bool started;

		internal static void Reset() { started = false; }

		public static void Initialize(string gameId) { started = true; }
		public static bool IsReady() { return started; }
		public static void Show() { Show("video", new ShowOptions()); }

		public static void Show(string zoneId, ShowOptions options)
		{
			if (started)
				Console.WriteLine("ad unityads " + zoneId);
			var result = started ? ShowResult.Finished : ShowResult.Failed;
			Runtime.Later(() => options.resultCallback?.Invoke(result));
		}
	}
}
