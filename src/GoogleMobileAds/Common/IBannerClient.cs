/*
 * Platform-neutral banner contract: create the view at a named anchor or at x, y coordinates, load
 * a request into it, show, hide or destroy it, and follow its lifecycle through the five events.
 */
namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;
    using System;

    public interface IBannerClient
    {
        event EventHandler<EventArgs> OnAdClosed;

        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<EventArgs> OnAdLeavingApplication;

        event EventHandler<EventArgs> OnAdLoaded;

        event EventHandler<EventArgs> OnAdOpening;

        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);
        void CreateBannerView(string adUnitId, AdSize adSize, int x, int y);
        void DestroyBannerView();
        void HideBannerView();
        void LoadAd(AdRequest request);
        void ShowBannerView();
    }
}
