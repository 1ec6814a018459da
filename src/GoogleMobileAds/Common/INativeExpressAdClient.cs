/*
 * Same shape as the banner contract but for native express views: create the view at a named
 * anchor or at x, y coordinates, load a request, show, hide or destroy it, and follow loading,
 * failure, opening, closing and leaving the app through events.
 */
namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;
    using System;

    public interface INativeExpressAdClient
    {
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position);
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, int x, int y);
        void DestroyNativeExpressAdView();
        void HideNativeExpressAdView();
        void LoadAd(AdRequest request);
        void ShowNativeExpressAdView();

        event EventHandler<EventArgs> OnAdClosed;

        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<EventArgs> OnAdLeavingApplication;

        event EventHandler<EventArgs> OnAdLoaded;

        event EventHandler<EventArgs> OnAdOpening;
    }
}
