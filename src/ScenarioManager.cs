using UnityEngine;

/// <summary>
/// Picks seasonal variants: while pumpkin zombies are active, the Halloween color and music replace
/// the normal ones.
/// </summary>
public static class ScenarioManager 
{	
	/// <summary>
	/// Gets the normal background game color.
	/// If pumpkin zombies are active, it's Halloween's background game color.
	/// </summary>
	/// <value>The color of the normal background game.</value>
	public static Color NormalBackgroundGameColor
	{
		// Reads the cached flag, so a change only shows once that cache is updated.
		get { return StorageManager.Instance.CachedPumpkinZombieActive ? Constantes.COLOR_BACKGROUND_HALLOWEEN : Constantes.COLOR_BACKGROUND_NORMAL; }
	}
	
	/// <summary>
	/// Gets the "in game" music.
	/// If pumpkin zombies are active, it's Halloween's music.
	/// </summary>
	/// <value>The in game music.</value>
	public static Enums.Musics InGameMusic
	{
		get { return StorageManager.Instance.CachedPumpkinZombieActive ? Enums.Musics.InGameHalloween : Enums.Musics.InGame; }
	}
	
	/// <summary>
	/// Gets the "in game 2" music.
	/// If pumpkin zombies are active, it's Halloween's music2.
	/// </summary>
	/// <value>The in game 2 music.</value>
	public static Enums.Musics InGame2Music
	{
		get { return StorageManager.Instance.CachedPumpkinZombieActive ? Enums.Musics.InGame2Halloween : Enums.Musics.InGame2; }
	}
}
