/*
 * Event arguments holding a single, settable Message string.
 */
namespace GoogleMobileAds.Api {
	using System;

	    public class AdFailedToLoadEventArgs : EventArgs {
        public string Message { get; set; }
    }
}
