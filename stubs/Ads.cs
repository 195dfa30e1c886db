// Stand-in for the game's Unity Ads and AdMob service: it shows no ad and logs which one was asked for.
using UnityEngine;

public class Ads {
    public static Ads instance = new Ads();

    public void ShowUnityAd () => Debug.Log("Ad: Unity Ads");

    public void ShowAdmobInterstitialAd () => Debug.Log("Ad: AdMob interstitial");

    public void ShowAdmobBannerAd () => Debug.Log("Ad: AdMob banner");
}
