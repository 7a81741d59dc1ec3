// Stand-ins for the ad services the scripts call (the AdMob plug-in, Heyzap, Unity Ads and
// StartApp). No ad network is reached: each call prints what it would load, show or remove.
using System;

namespace admob
{
    public enum AdPosition { TOP_LEFT, BOTTOM_RIGHT }

    public class AdSize
    {
        public readonly int width, height;
        public AdSize(int width, int height) { this.width = width; this.height = height; }
        public static readonly AdSize Banner = new AdSize(320, 50);
        public override string ToString() { return width + "x" + height; }
    }

    public class Admob
    {
        static readonly Admob instance = new Admob();
        bool interstitialLoaded;

        public static Admob Instance() { return instance; }

        public void removeBanner(string name) { Console.WriteLine("AdMob: remove banner " + name); }
        public void removeNativeBanner(string name) { Console.WriteLine("AdMob: remove native banner " + name); }

        public void showBannerRelative(AdSize size, AdPosition position, int marginY, string name)
        {
            Console.WriteLine("AdMob: show banner " + name + " " + size + " at " + position);
        }

        public void showNativeBannerRelative(AdSize size, AdPosition position, int marginY, string unitId, string name)
        {
            Console.WriteLine("AdMob: show native banner " + name + " " + size + " at " + position);
        }

        public void loadInterstitial() { interstitialLoaded = true; Console.WriteLine("AdMob: load interstitial"); }
        public bool isInterstitialReady() { return interstitialLoaded; }

        public void showInterstitial()
        {
            Console.WriteLine(interstitialLoaded ? "AdMob: show interstitial" : "AdMob: no interstitial loaded");
            interstitialLoaded = false;
        }
    }
}

namespace Heyzap
{
    public static class HZInterstitialAd
    {
        static bool fetched;
        public static bool IsAvailable() { return fetched; }
        public static void Fetch() { fetched = true; Console.WriteLine("Heyzap: fetch interstitial"); }
        public static void Show() { Console.WriteLine(fetched ? "Heyzap: show interstitial" : "Heyzap: nothing fetched"); fetched = false; }
    }
}

namespace UnityEngine.Advertisements
{
    // Nothing in the game loads a Unity ad, so none is ever ready.
    public static class Advertisement
    {
        public static bool IsReady() { return false; }
        /// <summary>
        /// Show only prints here; in Unity Ads, Show plays an ad when one is ready.
        /// </summary>
        public static void Show() { Console.WriteLine("Unity Ads: nothing ready"); }
    }
}

namespace StartApp
{
    public static class StartAppWrapper
    {
        static bool loaded;
        public static void loadAd() { loaded = true; Console.WriteLine("StartApp: load ad"); }
        public static void showAd() { Console.WriteLine(loaded ? "StartApp: show ad" : "StartApp: no ad loaded"); loaded = false; }
    }
}
