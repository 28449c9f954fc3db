// Stand-ins for the interstitial ad SDKs: Unity Ads (UnityEngine.Advertisements), AppLovin, Heyzap and
// StartApp. No ad network is reached here: none is ready unless a test's own call sets its Ready, and
// showing an ad prints which network's it was.
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool Ready { get; set; }

        public static bool IsReady()
        {
            return Ready;
        }

        public static void Show()
        {
            Console.WriteLine("ad: Unity Ads interstitial shown");
        }
    }
}

public static class AppLovin
{
    public static bool Ready { get; set; }

    public static bool IsIncentInterstitialReady()
    {
        return Ready;
    }

    public static void ShowInterstitial()
    {
        Console.WriteLine("ad: AppLovin interstitial shown");
    }
}

namespace Heyzap
{
    public static class HZInterstitialAd
    {
        public static bool Ready { get; set; }

        public static bool IsAvailable()
        {
            return Ready;
        }

        public static void Show()
        {
            Console.WriteLine("ad: Heyzap interstitial shown");
        }
    }
}

namespace StartApp
{
    public static class StartAppWrapper
    {
        public static void showAd()
        {
            Console.WriteLine("ad: StartApp interstitial shown");
        }

        public static void loadAd()
        {
            Console.WriteLine("ad: StartApp interstitial loading");
        }
    }
}
