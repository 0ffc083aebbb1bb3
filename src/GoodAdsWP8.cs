/*
 * Wraps a GoogleAds Ad, either a banner AdView or an InterstitialAd, behind IAdsAdmob, forwarding
 * the ad's events to an IAdsListener and tracking a coarse AdState. The factory builds the
 * wrapper, whose constructor subscribes the events. Callers then call CreateAds, optionally
 * SetSize, then LoadAds, and ShowAds or HideAds. The remaining classes carry targeting data for a
 * request.
 */
using System;
using System.Collections.Generic;
using GoogleAds;

namespace GoodAdsWP8 {
    public enum AdState { None, Created, Loading, Success, Show, Hide, Fail }
    public enum UserGender { Unknown, Male, Female }
    public enum PositionSource { Cellular, Satellite, WiFi }
    public interface IAdsListener {
        void FireAdLoaded();
        void FireAdFailedToLoad(string message);
        void FireAdOpened();
        void FireAdClosing();
        void FireAdClosed();
        void FireAdLeftApplication();
    }
    public interface IAdsAdmob {
        void CreateAds(string adUnitId, int verticalPosition = 0, int horizontalPosition = 0);
        void SetSize(bool isSmartBanner = true, float width = 0, float height = 0);
        void LoadAds(AdRequest request);
        void ShowAds();
        void HideAds();
        void DestroyAds();
        bool IsLoaded();
    }
    public class AdsAdmobFactory {
        public static IAdsAdmob CreateBannerAd(IAdsListener listener) { return new AdsAdmob(new AdView(), listener); }
        public static IAdsAdmob CreateInterstitialAd(IAdsListener listener) { return new AdsAdmob(new InterstitialAd(), listener); }
    }
    sealed class AdsAdmob : IAdsAdmob {
        readonly Ad ad;
        AdState state;
        public AdsAdmob(Ad ad, IAdsListener listener) {
            this.ad = ad;
            // Both load callbacks set state before notifying, so a listener that calls IsLoaded
            // inside its callback already sees Success or Fail.
            ad.ReceivedAd += () => { state = AdState.Success; listener.FireAdLoaded(); };
            ad.FailedToReceiveAd += error => { state = AdState.Fail; listener.FireAdFailedToLoad(error); };
            ad.ShowingOverlay += listener.FireAdOpened;
            // Dismissing the overlay raises closing and closed back to back, since no separate
            // closed event is subscribed.
            ad.DismissingOverlay += () => { listener.FireAdClosing(); listener.FireAdClosed(); };
            ad.LeavingApplication += listener.FireAdLeftApplication;
        }
        public void CreateAds(string adUnitId, int verticalPosition = 0, int horizontalPosition = 0) {
            ad.AdUnitId = adUnitId;
            // Position applies only to banners; for an interstitial only the unit id is set.
            if (ad is AdView view) { view.VerticalPosition = verticalPosition; view.HorizontalPosition = horizontalPosition; }
            state = AdState.Created;
        }
        public void SetSize(bool isSmartBanner = true, float width = 0, float height = 0) {
            // Has no effect on an interstitial, whose size is not set here.
            if (ad is AdView view) { view.IsSmartBanner = isSmartBanner; view.Width = width; view.Height = height; }
        }
        public void LoadAds(AdRequest request) { state = AdState.Loading; ad.LoadAd(request); }
        public void ShowAds() { ad.ShowAd(); state = AdState.Show; }
        public void HideAds() { ad.IsVisible = false; state = AdState.Hide; }
        /// <summary>
        /// Destroying only hides the ad and resets state to None; the event handlers stay attached,
        /// so a later load can still raise callbacks.
        /// </summary>
        public void DestroyAds() { ad.IsVisible = false; state = AdState.None; }
        /// <summary>
        /// A shown or hidden ad still counts as loaded. For example, after LoadAds the state is
        /// Loading and this returns false; after ReceivedAd then HideAds it is Hide and this
        /// returns true; after a failure it returns false.
        /// </summary>
        public bool IsLoaded() { return state == AdState.Success || state == AdState.Show || state == AdState.Hide; }
    }
    public sealed class AdRequest {
        public IDictionary<string, object> Extras { get; set; }
        public bool ForceTesting { get; set; }
        public UserGender Gender { get; set; }
        public string[] Keywords { get; set; }
        public Geocoordinate Location { get; set; }
        public AdRequest() { }
        public DateTimeOffset? Birthday { get; set; }
    }
    public sealed class GeocoordinateSatelliteData {
        public double? HorizontalDilutionOfPrecision { get; private set; }
        public double? PositionDilutionOfPrecision { get; private set; }
        public GeocoordinateSatelliteData() { }
        public double? VerticalDilutionOfPrecision { get; private set; }
    }
    public sealed class Geocoordinate {
        public double Accuracy { get; private set; }
        public double? Altitude { get; private set; }
        public double? AltitudeAccuracy { get; private set; }
        public double? Heading { get; private set; }
        public double Latitude { get; private set; }
        public double Longitude { get; private set; }
        public PositionSource PositionSource { get; private set; }
        public GeocoordinateSatelliteData SatelliteData { get; private set; }
        public double? Speed { get; private set; }
        public DateTimeOffset Timestamp { get; private set; }
        public Geocoordinate() { }
    }
}
