// Stand-in for the ad services: each call logs what it would show and shows nothing.
using UnityEngine;

public class AdManager
{
    public static AdManager instence = new AdManager();

    public void InitialAds() => EngineHost.Log("ad: initialised");
    public void ShowInterstitial() => EngineHost.Log("ad: interstitial");
    public void ShowChartBoost() => EngineHost.Log("ad: chartboost");
    public void ShowUnityAd() => EngineHost.Log("ad: unity ad");
}
