using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    internal interface IBannerClient
    {
        // Intended for internal use.
        event EventHandler<EventArgs> OnAdLoaded;
        /// <summary>
        /// Only the failure event carries details; the other four pass plain EventArgs.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event EventHandler<EventArgs> OnAdOpening;
        event EventHandler<EventArgs> OnAdClosed;
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Banner view creation method.
        void CreateBannerView(
            string adUnitId,
            AdSize adSize,
            AdPosition position);

        // Ad loading method.
        void LoadAd(AdRequest request);

        // Banner view properties.
        void ShowBannerView();

        // Banner view properties.
        void HideBannerView();

        // Banner view destructor.
        void DestroyBannerView();
    }
}
