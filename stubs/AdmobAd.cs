// Stand-in for the AdMob ad plugin (an ad service, not rebuilt): it keeps the state the game's
// calls imply and prints each call; no ad is ever fetched or shown.
using System;
using UnityEngine;

public class AdmobAd
{
    public enum BannerAdType { Universal_Banner_320x50 }
    public enum AdLayout { Bottom_Centered }

    static AdmobAd instance;
    public BannerAdType bannerType;
    public AdLayout bannerLayout;
    public bool bannerLoaded, bannerShown, interstitialLoaded;
    public int bannerRefreshes, interstitialsShown;

    public static AdmobAd Instance() => instance ??= new AdmobAd();

    public void LoadBannerAd(BannerAdType type, AdLayout layout, Vector2 offset, bool showOnLoad)
    {
        bannerType = type;
        bannerLayout = layout;
        bannerLoaded = true;
        bannerShown = showOnLoad;
        Console.WriteLine($"AdmobAd: banner {type} loaded at {layout}");
    }
    public void ShowBannerAd() { bannerShown = bannerLoaded; Console.WriteLine("AdmobAd: show banner"); }
    public void HideBannerAd() { bannerShown = false; Console.WriteLine("AdmobAd: hide banner"); }
    public void RefreshBannerAd() { bannerRefreshes++; Console.WriteLine("AdmobAd: refresh banner"); }
    public void LoadInterstitialAd(bool showOnLoad) { interstitialLoaded = true; Console.WriteLine("AdmobAd: interstitial loaded"); }
    public void ShowInterstitialAd()
    {
        Console.WriteLine(interstitialLoaded ? "AdmobAd: show interstitial" : "AdmobAd: no interstitial loaded");
        if (interstitialLoaded) interstitialsShown++;
        interstitialLoaded = false;
    }
}
