/*
 * Draws an upgradeable store item from its saved level. Start reads the level from StorageManager
 * for the item chosen in type, then fills the description and price texts for that level. It then
 * colours one progress-bar child for each level reached. The three helpers find their targets
 * among the object's children by name, so the prefab must have those children.
 */
using UnityEngine;

public class StoreItemUpgrade : MonoBehaviour {

	public Enums.StoreItems type;
	
	//-------------------------------------------------------------------------
	// NOTA: O nível começa em 0 !!
	void Start () {
		// The level is kept in this variable so the progress-bar loop after the switch can use it.
		int level = 0;
		switch(type) {
			case Enums.StoreItems.CoinValue: {
				level = StorageManager.Instance.GetCoinTypeState();
				UpdateTextDescription( Strings.DescriptionItemUpgrade.DESC_COIN_VALUE, StorageManager.Instance.GetCoinTypeState() );
				UpdateTextPrice( Constantes.StorePrices.PRICE_COIN_VALUE, StorageManager.Instance.GetCoinTypeState() );
				break;
			}
			case Enums.StoreItems.PowerGoldenCat: {
				level = StorageManager.Instance.GetPowerGoldenCatState();
				UpdateTextDescription( Strings.DescriptionItemUpgrade.DESC_POWER_GOLDEN_CAT, StorageManager.Instance.GetPowerGoldenCatState() );
				UpdateTextPrice( Constantes.StorePrices.PRICE_POWER_GOLDEN_CAT, StorageManager.Instance.GetPowerGoldenCatState() );
				break;
			}
			case Enums.StoreItems.PowerSuperMouse: {
				level = StorageManager.Instance.GetPowerSuperMouseState();
				UpdateTextDescription( Strings.DescriptionItemUpgrade.DESC_POWER_SUPER_MOUSE, StorageManager.Instance.GetPowerSuperMouseState() );
				UpdateTextPrice( Constantes.StorePrices.PRICE_POWER_SUPER_MOUSE, StorageManager.Instance.GetPowerSuperMouseState() );
				break;
			}
			case Enums.StoreItems.PowerCatFrenzy: {
				level = StorageManager.Instance.GetPowerCatFrenzyState();
				UpdateTextDescription( Strings.DescriptionItemUpgrade.DESC_POWER_CAT_FRENZY, StorageManager.Instance.GetPowerCatFrenzyState() );
				UpdateTextPrice( Constantes.StorePrices.PRICE_POWER_CAT_FRENZY, StorageManager.Instance.GetPowerCatFrenzyState() );
				break;
			}
			default:
				throw new System.Exception("!!! ERRO !!! StoreItemUpgrade - Somente itens que podem dar upgrades");
		}
		
		// The loop runs from 1 up to the level, so level 0 colours nothing and level 3 colours the
		// POWER_UP1, POWER_UP2 and POWER_UP3 children.
		for(int i = 1; i < level + 1; i++) {
			UpdateProgressBar(i);
		}		
	}

	public void UpdateProgressBar(int level) {
		// The child name is the POWER_UP prefix with the level number added, so level 2 looks for
		// the prefix followed by "2".
		GameObject powerUp = transform.FindChild( Strings.ObjectNames.POWER_UP + level ).gameObject;
		powerUp.GetComponent<tk2dSlicedSprite>().color = Constantes.COLOR_ITEM_UPGRADED;
	}
	
	public void UpdateTextDescription(string[] descriptions, int level) {
		GameObject textDescription = transform.FindChild(Strings.ObjectNames.TEXT_DESCRIPTION).gameObject;
		tk2dTextMesh textMesh = textDescription.GetComponent<tk2dTextMesh>();
		// The level is used directly as an array index, so descriptions needs one entry for every
		// level the item can reach, starting at 0.
		textMesh.text = descriptions[level];
		textMesh.Commit();
	}
	
	public void UpdateTextPrice(int[] prices, int level) {
		GameObject textStorePrice = transform.FindChild(Strings.ObjectNames.TEXT_STORE_PRICE).gameObject;
		GameObject textBuy = transform.FindChild(Strings.ObjectNames.TEXT_BUY).gameObject;
		GameObject textCoin = transform.FindChild(Strings.ObjectNames.TEXT_COIN_LYING_DOWN).gameObject;
		tk2dTextMesh textMesh = textStorePrice.GetComponent<tk2dTextMesh>();
		
		// Esconder preço
		if( level < 5) {
			textMesh.text = prices[level].ToString();
		}
		else {
			textStorePrice.active = false;
			textBuy.active = false;
			textCoin.active = false;
		}
		
		// Commit runs on both branches, even when the price text has just been hidden.
		textMesh.Commit();
	}
	
}
