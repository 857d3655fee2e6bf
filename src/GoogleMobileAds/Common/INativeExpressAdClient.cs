using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Uses the same five events as IBannerClient, so a handler written for banner events fits
    /// these too.
    /// </summary>
    internal interface INativeExpressAdClient
    {
        // Intended for internal use.
        event EventHandler<EventArgs> OnAdLoaded;
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event EventHandler<EventArgs> OnAdOpening;
        event EventHandler<EventArgs> OnAdClosed;
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // NativeExpress view creation method.
        void CreateNativeExpressAdView(
            string adUnitId,
            AdSize adSize,
            AdPosition position);

        // Ad loading method.
        void LoadAd(AdRequest request);

        // NativeExpress view properties.
        void ShowNativeExpressAdView();

        // NativeExpress view properties.
        void HideNativeExpressAdView();

        // NativeExpress view destructor.
        void DestroyNativeExpressAdView();
    }
}
