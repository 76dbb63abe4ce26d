// Stand-in for the Appodeal ad service: it shows no ad and prints what it was asked.
using System;

namespace AppodealAds.Unity.Common
{
    public static class AdLog
    {
        public static void Print(string call)
        {
            Console.WriteLine("Appodeal." + call);
        }
    }
}

namespace AppodealAds.Unity.Api
{
    using AppodealAds.Unity.Common;

    public static class Appodeal
    {
        public static void disableLocationPermissionCheck()
        {
            AdLog.Print("disableLocationPermissionCheck()");
        }

        public static void initialize(string appKey, int adTypes)
        {
            AdLog.Print("initialize(" + appKey + ", " + adTypes + ")");
        }

        public static void setAutoCache(int adTypes, bool autoCache)
        {
            AdLog.Print("setAutoCache(" + adTypes + ", " + autoCache + ")");
        }

        /// <summary>
        /// Always false here, since no ad is shown; Appodeal returns whether one was shown.
        /// </summary>
        public static bool show(int adTypes)
        {
            AdLog.Print("show(" + adTypes + ")");
            return false;
        }

        public static void hide(int adTypes)
        {
            AdLog.Print("hide(" + adTypes + ")");
        }
    }
}
