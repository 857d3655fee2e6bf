/*
 * Declares the internal ad loader contract, where LoadAd takes a request and the outcome comes
 * back through either the failure event or the template-loaded event.
 */
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    internal interface IAdLoaderClient
    {
        // Intended for publisher use.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        // Ad loading methods.
        void LoadAd(AdRequest request);
    }
}
