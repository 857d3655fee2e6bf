// Stand-in for the Google Mobile Ads plugin: empty declarations of the types that the interfaces in
// the game's source name, as nothing calls them.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest { }
	public class AdSize { }
	public enum AdPosition { }
	public class CustomNativeEventArgs : EventArgs { }
}
