/*
 * Implements the interstitial network contract: the two private handlers raise OnCloseInterstitial
 * and OnFailToGetInterstitialAd, and the failure message is ignored.
 */
using System;
using peldador.Ads;

namespace peldador.Admob
{
    public class AdmobNetwork : IInterstitialNetwork, INetwork
    {
		#region IInterstitialNetwork implementation

        public event Action OnCloseInterstitial;
        public event Action OnFailToGetInterstitialAd;

        private void OnDismissingOverlayEvent()
        {
            // The event is invoked directly, so a subscriber must already be attached, as
            // InterstitialManager.Initialize does.
            this.OnCloseInterstitial();
        }

        private void OnInterstitialFailedToReceiveAdEvent(string obj)
        {
            this.OnFailToGetInterstitialAd();
        }

        public void CacheInterstitial(string information, bool isTesting)
        {
        }

        public void ShowInterstitial(string information, bool isTesting)
        {
        }

        public void Initialize()
        {
        }
		#endregion
    }
}
