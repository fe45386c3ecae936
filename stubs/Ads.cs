// Stand-in for the ad services: no ad is ever available here, so each call prints what was
// asked and grants nothing.
using System;

public class UnityAds {
    public static UnityAds unityads = new UnityAds();

    public void ShowRewordAds() {
        Console.WriteLine("Ads: rewarded ad asked, none available");
    }
}

public class Ads {
    public static Ads ads = new Ads();
    public static bool HasPlayedGame;

    public void showAllAds() {
        Console.WriteLine("Ads: all ads asked, none available");
    }

    public void showAdMobInterstitialOnly() {
        Console.WriteLine("Ads: interstitial asked, none available");
    }
}
