// Stand-in for Unity Ads (UnityEngine.Advertisements). It serves ads only after Initialize, loading
// the next one by itself; a show prints "ad unityads <zone>" and calls back Finished, and before
// Initialize a show calls back Failed.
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
			options.resultCallback?.Invoke(started ? ShowResult.Finished : ShowResult.Failed);
		}
	}
}
