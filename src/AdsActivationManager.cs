using UnityEngine;

/// <summary>
/// Whether the game may show ads. Any purchase turns them off for good: the choice is kept in
/// StorageManager's Advertising state (0 for a new game, ads on; 1 once ads are off).
/// </summary>
public static class AdsActivationManager
{
	#region CONST/STATIC VARS

	private const int ADS_ENABLED_STATE = 0;
	private const int ADS_DISABLED_STATE = 1;

	#endregion // CONST/STATIC VARS

	#region PROPERTIES

	/// <summary>
	/// Before StorageManager wakes up the saved state is read directly; a key never saved reads 0,
	/// ads on.
	/// </summary>
	public static bool IsEnabled
	{
		get
		{
			int state = StorageManager.Instance != null
				? StorageManager.Instance.GetAdvertisingState()
				: PlayerPrefs.GetInt(Enums.StorageKey.Advertising.ToString());
			return state == ADS_ENABLED_STATE;
		}
	}

	#endregion // PROPERTIES

	#region METHODS

	/// <summary>
	/// Saves the state and takes the banner down at once; closing a screen no longer brings it
	/// back, and no interstitial is cached or shown.
	/// </summary>
	public static void DisableAds()
	{
		if (StorageManager.Instance == null || !IsEnabled)
			return;

		StorageManager.Instance.SetAdvertisingState(ADS_DISABLED_STATE);
		peldador.Admob.AdmobController.RemoveBanner();
	}

	#endregion // METHODS
}
