// Stand-in for the AdMob SDK for Windows Phone 8, which can't be had here.
using System;
using GoodAdsWP8;

namespace GoogleAds {
    public class Ad {
        public string AdUnitId;
        public bool IsVisible;
        public Action ReceivedAd, ShowingOverlay, DismissingOverlay, LeavingApplication;
        public Action<string> FailedToReceiveAd;
        public void LoadAd(AdRequest request) {
            if (string.IsNullOrEmpty(AdUnitId)) FailedToReceiveAd("InvalidRequest"); else ReceivedAd();
        }
        public virtual void ShowAd() { IsVisible = true; }
    }
    public class AdView : Ad {
        public int VerticalPosition, HorizontalPosition;
        public bool IsSmartBanner;
        public float Width, Height;
    }
    public class InterstitialAd : Ad {
        /// <summary>
        /// Here dismissal fires at once; the real SDK waits for the user.
        /// </summary>
        public override void ShowAd() { ShowingOverlay(); DismissingOverlay(); }
    }
}
