/*
 * Adapts the Heyzap SDK to the IInterstitialNetwork interface. The constructor stores a publisher
 * id, and Initialize starts the SDK with it and registers a display listener that turns ad-state
 * strings into the two events. Caching and showing both use the default empty tag and check
 * availability first, so a fetch is only requested when nothing is ready and showing does nothing
 * when no ad is loaded.
 */
using peldador.Ads;
using System;
using UnityEngine;

namespace peldador.Heyzap
{
    public class HeyzapNetwork : IInterstitialNetwork
    {
        #region FIELD																				

        /// <summary>
        /// Compared against the listener's adState; when it matches, OnFailToGetInterstitialAd is
        /// raised.
        /// </summary>
        private const string FETCHED_FAILED_STATE = "fetched_failed";
        private const string HIDE_STATE = "hide";

        private string mPublisherId;

        #endregion


        #region PROPERTY																		

        public event Action OnCloseInterstitial;
        public event Action OnFailToGetInterstitialAd;

        #endregion


        #region CONSTRUCTION																

        public HeyzapNetwork(string publisherId)
        {
            this.mPublisherId = publisherId;
        }

        #endregion


        #region METHOD																			

        /// <summary>
        /// Both arguments are ignored. The empty tag is fetched only when no ad is already
        /// available.
        /// </summary>
        public void CacheInterstitial(string information, bool isTesting)
        {
            if (!HZInterstitialAd.isAvailable(string.Empty))
            {
                HZInterstitialAd.fetch(string.Empty);
            }
        }

        /// <summary>
        /// When no ad is available this returns silently without raising any event.
        /// </summary>
        public void ShowInterstitial(string information, bool isTesting)
        {
            if (HZInterstitialAd.isAvailable(string.Empty))
            {
                HZInterstitialAd.show(string.Empty);
            }
        }

        #endregion


        #region INITIALIZE																			

        public void Initialize()
        {
            HeyzapAds.start(mPublisherId, HeyzapAds.FLAG_NO_OPTIONS);
            HeyzapAds.setDisplayListener(
                delegate (string adState, string adTag)
                {
                    // Any other adState reported by the listener raises no event.
                    if (adState.Equals(FETCHED_FAILED_STATE))
                    {
                        OnFailToGetInterstitialAd();
                    }
                    else if (adState.Equals(HIDE_STATE))
                    {
                        OnCloseInterstitial();
                    }
                }
            );
        }

        #endregion
    }
}
