using UnityEngine;
using peldador.Ads;
using peldador.Heyzap;

/// <summary>
/// Persistent loop that keeps an interstitial cached and shows it on request (on the way to the
/// game over). Chartboost was dropped: the ads come through InterstitialManager with Heyzap.
/// Nothing is started, cached or shown while AdsActivationManager has ads off.
/// </summary>
public class ChartboostCachingLoop : MonoBehaviour 
{
	#region CONST/STATIC VARS

	private static readonly string HEYZAP_PUBLISHER_ID = Constantes.BOUNTY ? "YOUR_HEYZAP_PUBLISHER_ID_BOUNTY" : "YOUR_HEYZAP_PUBLISHER_ID";

	/// <summary>
	/// Seconds between two checks that an interstitial is cached; the network only fetches when
	/// none is ready.
	/// </summary>
	private const float CACHE_INTERVAL = 30f;

	private static ChartboostCachingLoop sInstance;

	#endregion // CONST/STATIC VARS

	#region MEMBER VARS

	private bool mNetworkInitialized = false;

	/// <summary>
	/// Starts full, so the first cache happens on the first Update.
	/// </summary>
	private float mElapsedSinceCache = CACHE_INTERVAL;

	#endregion // MEMBER VARS

	#region PROPERTIES

	/// <summary>
	/// The first access builds its GameObject (MainManager.Awake forces it); a new one is built if
	/// the old one was destroyed.
	/// </summary>
	public static ChartboostCachingLoop Instance
	{
		get
		{
			if (sInstance == null)
				sInstance = new GameObject("ChartboostCachingLoop").AddComponent<ChartboostCachingLoop>();
			return sInstance;
		}
	}

	#endregion // PROPERTIES

	#region METHODS

	private void Awake() 
	{
		DontDestroyOnLoad(this);
	}

	private void Update() 
	{
		if (!AdsActivationManager.IsEnabled)
			return;

		mElapsedSinceCache += Time.deltaTime;
		if (mElapsedSinceCache >= CACHE_INTERVAL)
		{
			mElapsedSinceCache = 0;
			CacheInterstitial();
		}
	}

	/// <summary>
	/// Shows the cached interstitial, if any, then caches the next one. Does nothing with ads off
	/// or while one is already on screen.
	/// </summary>
	public void ShowInterstitial()
	{
		if (!AdsActivationManager.IsEnabled || InterstitialManager.IsShowingInterstitial)
			return;

		InitializeNetwork();
		InterstitialManager.ShowInterstitial();
		CacheInterstitial();
	}

	private void CacheInterstitial()
	{
		InitializeNetwork();
		InterstitialManager.CacheInterstitial();
	}

	/// <summary>
	/// The network starts on first need, so a player who has ads off never starts it.
	/// </summary>
	private void InitializeNetwork()
	{
		if (mNetworkInitialized)
			return;

		mNetworkInitialized = true;
		InterstitialManager.Initialize(new HeyzapNetwork(HEYZAP_PUBLISHER_ID));
	}

	#endregion // METHODS
}
