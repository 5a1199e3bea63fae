using UnityEngine;

/// <summary>
/// The human on the game-over screen. Once the other costume is unlocked, touching him swaps the
/// costume the humans wear in play (armored or naked); while it is locked he shows the costume on
/// offer, and the touch leads to the coin store instead (ButtonManager.GameOver_ArmoredGuy).
/// </summary>
public class ArmoredGuyBehaviour : MonoBehaviour
{
	#region CONST/STATIC VARS

	private const string SPRITE_ARMORED = "ArmoredGuy";
	private const string SPRITE_NAKED = "NakedGuy";

	#endregion // CONST/STATIC VARS

	#region METHODS

	void Start()
	{
		ShowClothes();
	}

	/// <summary>
	/// Swaps the active costume, saves it and shows it.
	/// </summary>
	public void ChangeClothes()
	{
		StorageManager storage = StorageManager.Instance;
		storage.SetArmoredGuyActive(!storage.CachedArmoredGuyActive);
		ShowClothes();
	}

	private void ShowClothes()
	{
		StorageManager storage = StorageManager.Instance;
		// The plain edition sells the armor, the bounty edition sells going naked.
		bool unlocked = Constantes.BOUNTY ? storage.CachedNakedGuyUnlocked : storage.CachedArmoredGuyUnlocked;
		bool armored = unlocked ? storage.CachedArmoredGuyActive : !Constantes.BOUNTY;

		tk2dSprite sprite = GetComponent<tk2dSprite>();
		sprite.spriteId = sprite.GetSpriteIdByName(armored ? SPRITE_ARMORED : SPRITE_NAKED);
	}

	#endregion // METHODS
}
