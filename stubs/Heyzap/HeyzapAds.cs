// Stand-in for the Heyzap ads SDK (HeyzapAds, HZInterstitialAd): no ads, keeps whether an interstitial is cached or showing; see README.

public static class HeyzapAds
{
	public delegate void AdDisplayListener(string adState, string adTag);

	public const int FLAG_NO_OPTIONS = 0;

	internal static AdDisplayListener sListener;

	public static void start(string publisherId, int options)
	{
	}

	public static void setDisplayListener(AdDisplayListener listener)
	{
		sListener = listener;
	}

	internal static void Raise(string adState, string adTag)
	{
		if (sListener != null) sListener(adState, adTag);
	}
}

public static class HZInterstitialAd
{
	/// <summary>Whether an interstitial is fetched and ready to show.</summary>
	public static bool IsCached { get; private set; }

	/// <summary>Whether an interstitial is on screen (until Close is called).</summary>
	public static bool IsShowing { get; private set; }

	public static bool isAvailable(string tag)
	{
		return IsCached;
	}

	public static void fetch(string tag)
	{
		IsCached = true;
		HeyzapAds.Raise("available", tag);
	}

	public static void show(string tag)
	{
		if (!IsCached || IsShowing) return;
		IsCached = false;
		IsShowing = true;
		HeyzapAds.Raise("show", tag);
	}

	/// <summary>
	/// Driver hook for the host and tests (the player closing the ad): hides the shown
	/// interstitial and raises the SDK's "hide" state.
	/// </summary>
	public static void Close()
	{
		if (!IsShowing) return;
		IsShowing = false;
		HeyzapAds.Raise("hide", string.Empty);
	}
}
