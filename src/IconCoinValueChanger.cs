/*
 * Picks the coin icon sprite from the stored coin type state, at Start and whenever UpdateIcon is
 * called.
 */
using UnityEngine;

public class IconCoinValueChanger : MonoBehaviour {

	// Use this for initialization
	void Start () {
		UpdateIcon();
	}
	
	public void UpdateIcon()
	{
		tk2dSprite sprite = GetComponent<tk2dSprite>();
		
		// States 0 to 2 select different coin sprites, while 3 to 5 share one. Any other stored
		// value throws, so a new state needs a case here.
		switch(StorageManager.Instance.GetCoinTypeState())
		{
		case 0: 
			sprite.spriteId = sprite.GetSpriteIdByName("CoinOrange"); 
			break;
		case 1:
			sprite.spriteId = sprite.GetSpriteIdByName("CoinRed"); 
			break;
		case 2:
			sprite.spriteId = sprite.GetSpriteIdByName("CoinPurple"); 
			break;
		case 3:
			sprite.spriteId = sprite.GetSpriteIdByName("IconCoinValue"); 
			break;
		case 4:
			sprite.spriteId = sprite.GetSpriteIdByName("IconCoinValue"); 
			break;
		case 5:
			sprite.spriteId = sprite.GetSpriteIdByName("IconCoinValue"); 
			break;
		default:
			throw new System.Exception("!!! ERRO !!! IconCoinValueChanger - Número errado da moeda");
		}
	}
}
