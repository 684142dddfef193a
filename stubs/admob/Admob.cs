// Stand-in for the AdMob plugin, not its code: there is no ad network here. An interstitial
// "loads" at once as a blank one; showing it logs that it was shown and counts it for the host.
using UnityEngine;

namespace admob
{
    public class Admob
    {
        private static Admob instance;
        private bool interstitialLoaded;

        public string bannerId;
        public string interstitialId;

        /// <summary>How many interstitials were shown, for the host to read.</summary>
        public static int Shown;

        public static Admob Instance() => instance ??= new Admob();

        public void initAdmob(string bannerId, string interstitialId)
        {
            this.bannerId = bannerId;
            this.interstitialId = interstitialId;
        }

        public void loadInterstitial() => interstitialLoaded = true;

        public bool isInterstitialReady() => interstitialLoaded;

        public void showInterstitial()
        {
            Debug.Log("Interstitial shown: " + interstitialId);
            Shown++;
            interstitialLoaded = false;
        }

        internal static void Reset()
        {
            instance = null;
            Shown = 0;
        }
    }
}
