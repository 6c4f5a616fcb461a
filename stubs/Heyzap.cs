// Stand-in for the Heyzap ad SDK (an ad service is not rebuilt): there is no ad network here, so no
// ad is ever available; Show and Hide only write a line.
using System;

namespace Heyzap
{
    public static class HZInterstitialAd
    {
        public static bool IsAvailable()
        {
            return false;
        }

        public static void Show()
        {
            Console.WriteLine("Heyzap: interstitial ad shown");
        }
    }

    public static class HZIncentivizedAd
    {
        public static bool IsAvailable()
        {
            return false;
        }

        public static void Show()
        {
            Console.WriteLine("Heyzap: incentivized ad shown");
        }
    }

    public static class HZBannerAd
    {
        public static void Hide()
        {
            Console.WriteLine("Heyzap: banner hidden");
        }
    }
}
