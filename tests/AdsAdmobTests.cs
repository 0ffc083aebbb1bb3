/*
 * Exercises the banner and interstitial wrappers made by AdsAdmobFactory, with the test class
 * itself passed as their listener. Each listener callback appends a word to one string, so a test
 * checks which callbacks fired, and in what order, by comparing that string.
 */
#:package xunit.v3@3.2.2
#:project ../src/GoodAdsWP8.csproj
using GoodAdsWP8;
using Xunit;

public class AdsAdmobFactoryTests : IAdsListener {
    /// <summary>
    /// xUnit creates a new instance for each test, so every test starts with an empty record.
    /// </summary>
    string heard = "";
    void IAdsListener.FireAdLoaded() => heard += "loaded ";
    void IAdsListener.FireAdFailedToLoad(string message) => heard += message;
    void IAdsListener.FireAdOpened() => heard += "opened ";
    void IAdsListener.FireAdClosing() => heard += "closing ";
    void IAdsListener.FireAdClosed() => heard += "closed ";
    void IAdsListener.FireAdLeftApplication() => heard += "left ";
    [Fact]
    public void BannerLoadsShowsHidesAndIsDestroyed() {
        var ad = AdsAdmobFactory.CreateBannerAd(this);
        ad.CreateAds("banner", 2, 1);
        ad.SetSize(false, 320, 50);
        ad.LoadAds(new AdRequest { Keywords = new[] { "puzzle" }, Gender = UserGender.Female });
        ad.ShowAds();
        ad.HideAds();
        Assert.True(ad.IsLoaded());
        Assert.Equal("loaded ", heard);
        ad.DestroyAds();
        Assert.False(ad.IsLoaded());
    }
    [Fact]
    public void EmptyAdUnitIdFailsToLoad() {
        var ad = AdsAdmobFactory.CreateBannerAd(this);
        ad.CreateAds("");
        ad.LoadAds(new AdRequest());
        // The failure message is appended without a trailing space, so here it is the whole
        // record.
        Assert.Equal("InvalidRequest", heard);
        Assert.False(ad.IsLoaded());
    }
    [Fact]
    public void InterstitialIsShownAndClosed() {
        var ad = AdsAdmobFactory.CreateInterstitialAd(this);
        ad.CreateAds("interstitial");
        ad.LoadAds(new AdRequest());
        ad.ShowAds();
        Assert.Equal("loaded opened closing closed ", heard);
    }
}
