/*
 * Contract for a full-screen interstitial: create it for an ad unit, load a request, ask IsLoaded
 * whether it is ready, show it and destroy it; five events report its lifecycle.
 */
namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;
    using System;

    public interface IInterstitialClient
    {
        event EventHandler<EventArgs> OnAdClosed;

        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<EventArgs> OnAdLeavingApplication;

        event EventHandler<EventArgs> OnAdLoaded;

        event EventHandler<EventArgs> OnAdOpening;

        void CreateInterstitialAd(string adUnitId);
        void DestroyInterstitial();
        bool IsLoaded();
        void LoadAd(AdRequest request);
        void ShowInterstitial();
    }
}
