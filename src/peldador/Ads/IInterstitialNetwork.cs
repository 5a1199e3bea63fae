using System;

namespace peldador.Ads
{
    /// <summary>
    /// An ad network that fetches and shows full-screen ads, as InterstitialManager drives it.
    /// information and isTesting are passed through unchanged; a network may ignore them.
    /// </summary>
    public interface IInterstitialNetwork : INetwork
    {
        /// <summary>
        /// Raised when the shown interstitial is closed by the player.
        /// </summary>
        event Action OnCloseInterstitial;

        /// <summary>
        /// Raised when the network could not get an ad to cache.
        /// </summary>
        event Action OnFailToGetInterstitialAd;

        void CacheInterstitial(string information, bool isTesting);

        void ShowInterstitial(string information, bool isTesting);
    }
}
