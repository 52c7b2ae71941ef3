// Stand-in for the Chartboost ad SDK: no network, no real ads. It caches one interstitial per
// location and prints a line where one is shown.
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK
{
    public sealed class CBLocation
    {
        readonly string name;

        CBLocation(string name) { this.name = name; }

        public static readonly CBLocation Startup = new CBLocation("Startup");
        public static readonly CBLocation GameOver = new CBLocation("Game Over");

        public override string ToString() { return name; }
    }

    public static class Chartboost
    {
        static readonly HashSet<CBLocation> cached = new HashSet<CBLocation>();

        public static void cacheInterstitial(CBLocation location) { cached.Add(location); }
        public static bool hasInterstitial(CBLocation location) { return cached.Contains(location); }

        public static void showInterstitial(CBLocation location)
        {
            cached.Remove(location);
            Engine.Print("ad: interstitial shown at " + location);
        }

        internal static void Clear() { cached.Clear(); }
    }
}
