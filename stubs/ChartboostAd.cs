// Stand-in for the interstitial ad SDK: it logs each call; nothing is loaded or shown.
using UnityEngine;

public class ChartboostAd
{
    static ChartboostAd instance = new ChartboostAd();

    public static ChartboostAd Instance() { return instance; }

    public void LoadInterstitialAd(bool cache) { Engine.Log("ChartboostAd: LoadInterstitialAd"); }

    public void ShowInterstitialAd(object location) { Engine.Log("ChartboostAd: ShowInterstitialAd"); }
}
