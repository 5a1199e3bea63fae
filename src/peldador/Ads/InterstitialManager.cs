/*
 * Static front for a single interstitial network. Initialize binds the network once and subscribes
 * to its close and failure events, and after that CacheInterstitial and ShowInterstitial forward
 * to it along with the shared IsTesting flag. IsShowingInterstitial turns true on show and back to
 * false when the network reports a close or the scheduled timeout fires, whichever comes first.
 * Failed loads are counted, and when the configured threshold is reached the network is
 * initialised again.
 */
using peldador.Utils;

namespace peldador.Ads
{
    public static class InterstitialManager
    {
        private const float INTERSTITIAL_TIMEOUT_TIME = 10f;
        private const int NUMBER_OF_FAILS_TO_NOT_RETRY = -1;

        private static int sActualNumberOfFailures;
        private static int sNumberOfFailsToRetry;
		private static IInterstitialNetwork sInterstitialNetwork;
		private static bool sIsInitialized = false;
        private static bool _sIsShowingInterstitial;

        public static bool IsShowingInterstitial { get { return InterstitialManager._sIsShowingInterstitial; } }
        public static bool IsTesting { get; set; }


		public static void Initialize(IInterstitialNetwork interstitialNetwork, int numberOfFailsToRetry = NUMBER_OF_FAILS_TO_NOT_RETRY)
		{
            // Only the first call takes effect. Later calls with another network are ignored, so
            // the network can't be swapped.
            if (!sIsInitialized)
            {
                InterstitialManager.sIsInitialized = true;
                InterstitialManager.sNumberOfFailsToRetry = numberOfFailsToRetry;
                InterstitialManager.sInterstitialNetwork = interstitialNetwork;
                InterstitialManager.sInterstitialNetwork.OnCloseInterstitial += InterstitialManager.sInterstitialNetwork_OnCloseInterstitial;
                InterstitialManager.sInterstitialNetwork.OnFailToGetInterstitialAd += InterstitialManager.sInterstitialNetwork_OnFailToGetInterstitialAd;
                InterstitialManager.sInterstitialNetwork.Initialize();
            }
		}

        private static void sInterstitialNetwork_OnFailToGetInterstitialAd()
        {
            InterstitialManager.sActualNumberOfFailures++;
            // Example with a threshold of 3: the third failure resets the count to 0 and runs the
            // network's Initialize again. A close in between also resets the count.
            if (InterstitialManager.sActualNumberOfFailures >= InterstitialManager.sNumberOfFailsToRetry)
            {
                InterstitialManager.sActualNumberOfFailures = 0;
                InterstitialManager.sInterstitialNetwork.Initialize();
            }
        }

        private static void sInterstitialNetwork_OnCloseInterstitial()
        {
            InterstitialManager.sActualNumberOfFailures = 0;
            InterstitialManager._sIsShowingInterstitial = false;
        }

        public static void CacheInterstitial(string information = null)
        {
            // Initialize must run first, otherwise the network field is still null.
            InterstitialManager.sInterstitialNetwork.CacheInterstitial(information, InterstitialManager.IsTesting);
        }

        public static void ShowInterstitial(string information = null)
        {
            InterstitialManager._sIsShowingInterstitial = true;
            // The timeout is scheduled before showing, so the flag is cleared even if the network
            // never reports a close.
            GameTimeScheduler.Schedule(GameTimeScheduler.ScheduleType.Normal, OnInterstitialTimeout, 1, INTERSTITIAL_TIMEOUT_TIME);
            InterstitialManager.sInterstitialNetwork.ShowInterstitial(information, InterstitialManager.IsTesting);
        }

        private static void OnInterstitialTimeout()
        {
            InterstitialManager._sIsShowingInterstitial = false;
        }
	}
}
