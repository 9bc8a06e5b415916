/*
 * Declares internal client contracts for three kinds of ads: a custom native template that exposes
 * its assets by key, an ad loader that reports its load result through events, and a banner client
 * that creates, loads, shows, hides and destroys a banner view.
 */
namespace GoogleMobileAds.Common {
    using System;
    using System.Collections.Generic;
    using GoogleMobileAds.Api;

    internal interface ICustomNativeTemplateClient {
        string GetTemplateId();
        /// <summary>
        /// Image assets are returned as raw bytes under a string key, while text assets are
        /// returned as strings under theirs.
        /// </summary>
        byte[] GetImageByteArray(string key);
        List<String> GetAvailableAssetNames();
        string GetText(string key);
        void PerformClick(string assetName);
        void RecordImpression();
    }

    /// <summary>
    /// Reports load failure and custom template success only through events, so subscribe before
    /// calling LoadAd.
    /// </summary>
    internal interface IAdLoaderClient {
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;
        void LoadAd(AdRequest request);
    }

    internal interface IBannerClient {
        event EventHandler<EventArgs> OnAdLoaded;
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event EventHandler<EventArgs> OnAdOpening;
        event EventHandler<EventArgs> OnAdClosed;
        event EventHandler<EventArgs> OnAdLeavingApplication;

        /// <summary>
        /// Takes the ad unit, size and position up front; the load, show, hide and destroy members
        /// take none of these.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);
        void LoadAd(AdRequest request);
        void ShowBannerView();
        void HideBannerView();
        void DestroyBannerView();
    }
}
