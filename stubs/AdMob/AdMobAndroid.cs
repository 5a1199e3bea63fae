// Stand-in for the Android AdMob plug-in (AdMobAndroid): no ads, keeps whether a banner is shown; see README.
public enum AdMobAndroidAd
{
	Banner,
	IABBanner,
	IABLeaderBoard,
	SmartBanner
}

public static class AdMobAndroid
{
	/// <summary>Whether a banner is on screen (read by the host's `show`).</summary>
	public static bool IsBannerShown { get; private set; }

	public static void init(string publisherId)
	{
	}

	public static void createBanner(AdMobAndroidAd type, System.Enum placement)
	{
		IsBannerShown = true;
	}

	public static void createBanner(string adUnitId, AdMobAndroidAd type, System.Enum placement)
	{
		createBanner(type, placement);
	}

	public static void destroyBanner()
	{
		IsBannerShown = false;
	}
}
