// Stand-in for Unity Ads (UnityEngine.Advertisements), an ad service that is not rebuilt: an ad is
// always ready, and showing one is only a screen line.
using StandIn;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool IsReady() => true;

        public static void Show() => Host.Show("ad shown");
    }
}
