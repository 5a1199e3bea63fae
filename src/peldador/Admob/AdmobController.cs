/*
 * Wraps the AdMobAndroid banner calls behind static methods and keeps the configuration in static
 * fields shared by all calls. One of the two Initialize overloads must run first, because it
 * decides whether CreateBanner uses the call without an ad unit id or passes the stored id.
 * CreateBanner records the requested banner state and translates the project's banner kind into
 * the plugin's ad type before it creates the banner. RemoveBanner clears that state and destroys
 * the banner.
 */
using UnityEngine;

namespace peldador.Admob
{
    public class AdmobController : MonoBehaviour
    {
        private const int SMARTBANNER_HEIGHT = 40;

        private static string sAdUnitId;
        private static bool sIsLegacy;
        private static bool sIsShowingBanner;
        private static AdMobBannerKind sBannerKind;
        private static AdMobAdPositionType sPlacement;


        /// <summary>
        /// Only the Android id is used here. The plugin is initialised now, and later banners are
        /// created without an ad unit id.
        /// </summary>
        [System.ObsoleteAttribute]
        public static void Initialize(string androidAppId, string iosAppId, string wp8AdUnitId)
        {
            AdMobAndroid.init(androidAppId);
            sIsLegacy = true;
        }

        /// <summary>
        /// Stores the id for later CreateBanner calls and makes no plugin call. If neither overload
        /// has run, CreateBanner takes this non-legacy path with a null id.
        /// </summary>
        public static void Initialize(string adUnitId)
        {
            sAdUnitId = adUnitId;
            sIsLegacy = false;
        }

        public static void CreateBanner(AdMobBannerKind type, AdMobAdPositionType placement, bool isTesting = false)
        {
            sIsShowingBanner = true;
            sBannerKind = type;
            sPlacement = placement;

            AdMobAndroidAd admobType = default(AdMobAndroidAd);

            // Both smart banner orientations map to the same plugin type. Any kind not listed
            // keeps default(AdMobAndroidAd).
            switch (type)
            {
                case AdMobBannerKind.Phone320x50:   admobType = AdMobAndroidAd.Banner;         break;
                case AdMobBannerKind.SmartBannerLandscape: case AdMobBannerKind.SmartBannerPortrait: admobType = AdMobAndroidAd.SmartBanner;    break;
                case AdMobBannerKind.Tablet468x60:  admobType = AdMobAndroidAd.IABBanner;      break;
                case AdMobBannerKind.Tablet728x90:  admobType = AdMobAndroidAd.IABLeaderBoard; break;
            }

            if (sIsLegacy)
            {
                AdMobAndroid.createBanner(admobType, placement);
            }
            else
            {
                AdMobAndroid.createBanner(sAdUnitId, admobType, placement);
            }
        }

        public static void RemoveBanner()
        {
            sIsShowingBanner = false;
            AdMobAndroid.destroyBanner();
        }
    }
}
