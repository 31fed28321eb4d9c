// Stand-in for the MoPub ad service: no ad is fetched; each call writes on standard output what was asked.
using System;

public enum MoPubAdPosition
{
    BOTTOM_CENTER
}

public static class MoPubAds
{
    public static string _bannerAdUnitId = "banner-ad-unit";
    public static string _interstitialOnStartId = "interstitial-on-start";

    public static void initBanner(string adUnitId, MoPubAdPosition position) { Console.WriteLine("ad: banner " + adUnitId + " set up at " + position); }
    public static void loadAd(string adUnitId) { Console.WriteLine("ad: interstitial " + adUnitId + " loaded"); }
    public static void showAd(string adUnitId) { Console.WriteLine("ad: interstitial " + adUnitId + " shown"); }
    public static void showBanner() { Console.WriteLine("ad: banner shown"); }
    public static void hideBanner() { Console.WriteLine("ad: banner hidden"); }
}
