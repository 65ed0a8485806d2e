// Stand-in for the StartApp ad service's wrapper (an ad service is not rebuilt): no ad is ever
// available here, so none is shown and onBackPressed answers false, after which the caller quits.
using System;

namespace StartApp
{
    public static class StartAppWrapper
    {
        public static void init() { }
        public static void loadAd() { Console.WriteLine("StartApp: no ad to load"); }
        public static void showAd() { Console.WriteLine("StartApp: no ad to show"); }
        public static bool onBackPressed(string gameObjectName) { return false; }
    }
}
