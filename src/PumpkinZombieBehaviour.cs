using UnityEngine;

/// <summary>
/// The zombie on the game-over screen. Once the pumpkin costume is unlocked, touching him puts the
/// pumpkin heads (and the Halloween colours and music) on or off; while it is locked he shows the
/// pumpkin on offer, and the touch leads to the coin store instead
/// (ButtonManager.GameOver_PumpkinZombie).
/// </summary>
public class PumpkinZombieBehaviour : MonoBehaviour
{
	#region CONST/STATIC VARS

	private const string SPRITE_PUMPKIN = "PumpkinZombie";
	private const string SPRITE_NORMAL = "Zombie";

	#endregion // CONST/STATIC VARS

	#region METHODS

	void Start()
	{
		ShowClothes();
	}

	/// <summary>
	/// Swaps the costume and saves it; StorageManager tells the scenario listeners.
	/// </summary>
	public void ChangeClothes()
	{
		StorageManager storage = StorageManager.Instance;
		storage.SetPumpkinZombieActive(!storage.CachedPumpkinZombieActive);
		ShowClothes();
	}

	private void ShowClothes()
	{
		StorageManager storage = StorageManager.Instance;
		bool pumpkin = !storage.CachedPumpkinZombieUnlocked || storage.CachedPumpkinZombieActive;

		tk2dSprite sprite = GetComponent<tk2dSprite>();
		sprite.spriteId = sprite.GetSpriteIdByName(pumpkin ? SPRITE_PUMPKIN : SPRITE_NORMAL);
	}

	#endregion // METHODS
}
