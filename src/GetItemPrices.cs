/*
 * Shows a store price on the attached text mesh. Start caches the tk2dTextMesh, then ChangePrices
 * picks a value from Constantes.StorePrices by itemType, writes it as text and commits it so tk2d
 * redraws it. ChangePrices is public, so it can be called again to refresh the label.
 */
using UnityEngine;
using static Enums;
 
[RequireComponent(typeof(tk2dTextMesh))]
public class GetItemPrices : MonoBehaviour
{
    // itemType is used to type each item and then get the right price
    public StoreItems itemType;
    // textMesh is the text mesh object that will receive the price
    private tk2dTextMesh textMesh;
 
    // Use this for initialization
    void Start()
    {
        // RequireComponent guarantees the mesh exists. ChangePrices depends on this cached
        // reference, so calling it before Start has run would meet a null field.
        textMesh = GetComponent<tk2dTextMesh>();
        ChangePrices();
    }
    
    // ChangePrices sets the price for each item
    public void ChangePrices()
    {
        switch (itemType)
        {
        case StoreItems.Atomic:
            textMesh.text = Constantes.StorePrices.PRICE_ATOMIC.ToString();
            break;
        case StoreItems.DoubleCoins:
            textMesh.text = Constantes.StorePrices.PRICE_DOUBLE_COIN.ToString();
            break;
        case StoreItems.BetterLuck:
            textMesh.text = Constantes.StorePrices.PRICE_BETTER_LUCK.ToString();
            break;
        case StoreItems.SecondChance:
            textMesh.text = Constantes.StorePrices.PRICE_SECOND_CHANCE.ToString();
            break;
        case StoreItems.ExtraHeart:
            textMesh.text = Constantes.StorePrices.PRICE_EXTRA_HEART.ToString();
            break;
        case StoreItems.SurvivalMode:
            textMesh.text = Constantes.StorePrices.PRICE_SURVIVAL_MODE.ToString();
            break;
        case StoreItems.HardcoreMode:
            textMesh.text = Constantes.StorePrices.PRICE_HARDCORE.ToString();
            break;
        case StoreItems.HardcoreModeCoin:
            // Both hardcore unlock labels put a Strings prefix before the number and format it
            // with "#,#" under the invariant culture, so 25000 becomes "25,000" on any device,
            // while a zero would format as an empty string.
            textMesh.text = Strings.HARDCORE_UNLOCK_PAY + Constantes.StorePrices.PRICE_HARDCORE.ToString("#,#", System.Globalization.CultureInfo.InvariantCulture);
            break;
        case StoreItems.HardcoreModeSkill:
            textMesh.text = Strings.HARDCORE_UNLOCK_SCORE + Constantes.StorePrices.POINTS_TO_HARDCORE.ToString("#,#", System.Globalization.CultureInfo.InvariantCulture);
            break;
        case StoreItems.Sword:
            textMesh.text = Constantes.StorePrices.PRICE_SWORD.ToString();
            break;
        // Bomb, like any item type without a case here, sets no text, so Commit re-renders
        // whatever text the mesh already holds.
        case StoreItems.Bomb:
            break;
        case StoreItems.Cannon:
            textMesh.text = Constantes.StorePrices.PRICE_CANNON.ToString();
            break;
        }
        
        textMesh.Commit();
    }
}
