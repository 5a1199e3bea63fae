/*
 * Configures and animates one expandable row of an in-game store. ConfigureItem must run first. It
 * stores the item's data, finds the row's children by name and records their default Y positions
 * and collider size. It also halves prices when the player's mission level matches a promotion for
 * the item, and fills icons and text from progress read from StorageManager. OpenOrCloseItem
 * toggles the row between a compact layout that restores those defaults and an expanded layout
 * that grows with the description's line count, and asks StoreItemCreator to shift the other rows.
 * UpdateItem rereads StorageManager and refreshes state-dependent icons and text without touching
 * the layout.
 */
using System;
using System.Linq;

using UnityEngine;

/*
 * Store item object.
 * 
 * This class has all informations of a store item, e.g Title, Description and etc.
 * And this class is powerful and specialized, because depending of the item we configure all items differently
 * in the created object with this script.
 */
public class StoreItemMonobehaviour : MonoBehaviour
{
    // Each line of description of each item in the store adds this delta
    public const float DELTA_Y_FOR_EACH_LINE = 0.0758f;
    
    // There are two states, opened or closed
    public bool isOpen;
    
    /// <summary>
    /// Child transforms looked up by name in ConfigureItem and reused by OpenOrCloseItem and
    /// UpdateItem. Each named child must exist under this object, or the first member access on the
    /// missing lookup throws.
    /// </summary>
    private Transform TransformBackgroundIcon;
    private Transform TransformIcon;
    private Transform TransformCoinLyingDown;
    private Transform TransformIconBuy;
    private Transform TransformPowerUp1;
    private Transform TransformPowerUp2;
    private Transform TransformPowerUp3;
    private Transform TransformStroke;
    private Transform TransformTextDescription;
    private Transform TransformTextLevel;
    private Transform TransformTextPackAmount;
    private Transform TransformTextPrice;
    private Transform TransformTextRemaining;
    private Transform TransformTitle;
    private Transform TransformIconPromotion;
    
    /// <summary>
    /// Values kept from ConfigureItem so that UpdateItem and OpenOrCloseItem can rebuild text and
    /// choose a layout branch later.
    /// </summary>
    private string TextTitle;
    private int TextPack;
    private Enums.StoreItemType ItemType;
    private string[] SpriteName;
    private string[] TextDescription;
    /// <summary>
    /// A private copy of the prices passed in, which ConfigureItem may halve in place for a
    /// promotion.
    /// </summary>
    private int[] TextPrice;
    public Enums.StoreItems Item;
    
    /// <summary>
    /// Collider center Y and size Y and the sliced sprite height, read before any opening so that
    /// closing can put them back.
    /// </summary>
    private float DefaultBoxColliderCenter;
    private float DefaultBoxColliderSize;
    private float DefaultItemDimensionY;
    
    /// <summary>
    /// Local Y positions captured in ConfigureItem while the row is compact; the close branch of
    /// OpenOrCloseItem restores each child to these.
    /// </summary>
    private float DefaultBackgroundPosY;
    private float DefaultCoinLyingDownPosY;
    private float DefaultPowerUpPosY;
    private float DefaultTextLevelPosY;
    private float DefaultTextPackAmountPosY;
    private float DefaultTextPricePosY;
    private float DefaultTextTitlePosY;
    private float DefaultIconPromotionPosY;
    
    /// <summary>
    /// Offset used by the last opening, which is negative or zero; the close branch passes its
    /// negation, so the other rows move back by exactly the amount they moved, even if the
    /// description changed while open.
    /// </summary>
    private float deltaYOpenClose;
    
    /// <summary>
    /// Fills the row from its arguments and StorageManager, and must run before OpenOrCloseItem or
    /// UpdateItem. It has three stages: the promotion check, per-type setup of icons, markers and
    /// text, and a mapping from item to buy-button type. An item that is not valid for its type
    /// throws, for example Sword passed as Consumable reaches the default branch of the consumable
    /// remaining-count switch.
    /// </summary>
    public void ConfigureItem(string textTitle,
                              int textPack,
                              Enums.StoreItemType itemType,
                              string[] spriteName,
                              string[] textDescription,
                              int[] textPrice,
                              Enums.StoreItems item)
    {
        // The copy lets promotion halving below change only this row's prices, leaving the
        // caller's array as it was.
        int[] copyTextPrice = new int[textPrice.Length];
        for (int i = 0; i < textPrice.Length; i++)
        {
            copyTextPrice[i] = textPrice[i];
        }
        
        TextTitle = textTitle;
        TextPack = textPack;
        ItemType = itemType;
        SpriteName = spriteName;
        TextDescription = textDescription;
        TextPrice = copyTextPrice;
        Item = item;
        
        // Progress, mission level and item counts all come from this singleton, both here and in
        // UpdateItem.
        StorageManager storageManager = StorageManager.Instance;
        
        // These three children are looked up for every item type, before the type branches. The
        // promotion switch needs IconPromotion, and both layouts move all three.
        TransformCoinLyingDown = transform.FindChild("CoinLyingDown");
        TransformStroke = transform.FindChild("Stroke");
        TransformIconPromotion = transform.FindChild("IconPromotion");
        DefaultCoinLyingDownPosY = TransformCoinLyingDown.localPosition.y;
        DefaultIconPromotionPosY = TransformIconPromotion.localPosition.y;
        
        // Captured once while the row is compact; the close branch restores Y from these, while X
        // and Z are rewritten from fixed constants.
        DefaultBoxColliderCenter = GetComponent<BoxCollider>().center.y;
        DefaultBoxColliderSize = GetComponent<BoxCollider>().size.y;
        DefaultItemDimensionY = GetComponent<tk2dSlicedSprite>().dimensions.y;
        
        tk2dTextMesh textMesh;
        // The mission level picks at most one promotion per item. A match keeps the promotion icon
        // visible and halves every price.
        int missionsLevel = storageManager.GetMissionsLevel();

        // Halving uses integer division, so a price of 75 becomes 37 and a price of 1 becomes 0.
        // Some items match either of two levels.
        switch (item)
        {
            case Enums.StoreItems.BetterLuck:
                // BetterLuck is promoted at either of two mission levels; any other level hides
                // the promotion icon and leaves prices unchanged.
                if (missionsLevel != Constantes.LevelPromotion.LUCKY_CHARM_1 && missionsLevel != Constantes.LevelPromotion.LUCKY_CHARM_2)
                    TransformIconPromotion.gameObject.SetActiveRecursively(false);
                else
                    for (int i = 0; i < TextPrice.Length; i++)
                        TextPrice[i] = TextPrice[i] / 2;
                break;
            
            case Enums.StoreItems.ExtraHeart:
                if (missionsLevel != Constantes.LevelPromotion.EXTRA_HEART)
                    TransformIconPromotion.gameObject.SetActiveRecursively(false);
                else
                    for (int i = 0; i < TextPrice.Length; i++)
                        TextPrice[i] = TextPrice[i] / 2;
                break;

            case Enums.StoreItems.CoinValue:
                if (missionsLevel != Constantes.LevelPromotion.COIN_VALUE)
                    TransformIconPromotion.gameObject.SetActiveRecursively(false);
                else
                    for (int i = 0; i < TextPrice.Length; i++)
                        TextPrice[i] = TextPrice[i] / 2;
                break;

            case Enums.StoreItems.SurvivalMode:
                if (missionsLevel != Constantes.LevelPromotion.SURVIVAL_MODE)
                    TransformIconPromotion.gameObject.SetActiveRecursively(false);
                else
                    for (int i = 0; i < TextPrice.Length; i++)
                        TextPrice[i] = TextPrice[i] / 2;
                break;

            case Enums.StoreItems.PowerGoldenCat:
                if (missionsLevel != Constantes.LevelPromotion.GOLDEN_ZOMBIE)
                    TransformIconPromotion.gameObject.SetActiveRecursively(false);
                else
                    for (int i = 0; i < TextPrice.Length; i++)
                        TextPrice[i] = TextPrice[i] / 2;
                break;

            case Enums.StoreItems.PowerSuperMouse:
                if (missionsLevel != Constantes.LevelPromotion.POWER_HUMAN)
                    TransformIconPromotion.gameObject.SetActiveRecursively(false);
                else
                    for (int i = 0; i < TextPrice.Length; i++)
                        TextPrice[i] = TextPrice[i] / 2;
                break;

            case Enums.StoreItems.PowerCatFrenzy:
                if (missionsLevel != Constantes.LevelPromotion.ZOMBIE_FRENZY)
                    TransformIconPromotion.gameObject.SetActiveRecursively(false);
                else
                    for (int i = 0; i < TextPrice.Length; i++)
                        TextPrice[i] = TextPrice[i] / 2;
                break;

            case Enums.StoreItems.DoubleCoins:
                if (missionsLevel != Constantes.LevelPromotion.DOUBLE_COINS_1 && missionsLevel != Constantes.LevelPromotion.DOUBLE_COINS_2)
                    TransformIconPromotion.gameObject.SetActiveRecursively(false);
                else
                    for (int i = 0; i < TextPrice.Length; i++)
                        TextPrice[i] = TextPrice[i] / 2;
                break;

            case Enums.StoreItems.SecondChance:
                if (missionsLevel != Constantes.LevelPromotion.SECOND_CHANCE_1 && missionsLevel != Constantes.LevelPromotion.SECOND_CHANCE_2)
                    TransformIconPromotion.gameObject.SetActiveRecursively(false);
                else
                    for (int i = 0; i < TextPrice.Length; i++)
                        TextPrice[i] = TextPrice[i] / 2;
                break;

            case Enums.StoreItems.Atomic:
                if (missionsLevel != Constantes.LevelPromotion.DYNAMITES_1 && missionsLevel != Constantes.LevelPromotion.DYNAMITES_2)
                    TransformIconPromotion.gameObject.SetActiveRecursively(false);
                else
                    for (int i = 0; i < TextPrice.Length; i++)
                        TextPrice[i] = TextPrice[i] / 2;
                break;

            case Enums.StoreItems.Sword:
                if (missionsLevel != Constantes.LevelPromotion.SWORD)
                    TransformIconPromotion.gameObject.SetActiveRecursively(false);
                else
                    for (int i = 0; i < TextPrice.Length; i++)
                        TextPrice[i] = TextPrice[i] / 2;
                break;

            case Enums.StoreItems.Cannon:
                if (missionsLevel != Constantes.LevelPromotion.CANNON)
                    TransformIconPromotion.gameObject.SetActiveRecursively(false);
                else
                    for (int i = 0; i < TextPrice.Length; i++)
                        TextPrice[i] = TextPrice[i] / 2;
                break;

            // The three skip-mission items never get a promotion; their icon is always hidden.
            case Enums.StoreItems.SkipMission1:
                TransformIconPromotion.gameObject.SetActiveRecursively(false);
                break;

            case Enums.StoreItems.SkipMission2:
                TransformIconPromotion.gameObject.SetActiveRecursively(false);
                break;

            case Enums.StoreItems.SkipMission3:
                TransformIconPromotion.gameObject.SetActiveRecursively(false);
                break;

            // Any item not listed aborts configuration. The three children found above are already
            // cached, but no text has been set.
            default:
                throw new Exception("!!! ERRO !!! StoreItemMonobehaviour");

        }
        
        // Upgradable items read a progress state from StorageManager. That state selects the icon
        // sprite, the number of green markers, and the description, level and price text.
        if (itemType == Enums.StoreItemType.Upgradable)
        {
            int state = 0;
            
            // Only these five items may be Upgradable; any other item throws here.
            switch (item)
            {
                case Enums.StoreItems.Sword:
                    state = storageManager.GetWeaponSwordState();
                    break;
                case Enums.StoreItems.PowerGoldenCat:
                    state = storageManager.GetPowerGoldenCatState();
                    break;
                case Enums.StoreItems.PowerSuperMouse:
                    state = storageManager.GetPowerSuperMouseState();
                    break;
                case Enums.StoreItems.PowerCatFrenzy:
                    state = storageManager.GetPowerCatFrenzyState();
                    break;
                case Enums.StoreItems.CoinValue:
                    state = storageManager.GetCoinTypeState();
                    break;
                    
                default:
                    throw new Exception("!!! ERRO !!! StoreItemMonobehaviour");
            }
            
            // Background icon
            TransformBackgroundIcon = transform.FindChild("BackgroundIcon");
            DefaultBackgroundPosY = TransformBackgroundIcon.localPosition.y;
            
            // Icon
            TransformIcon = TransformBackgroundIcon.FindChild("Icon");
            // The sprite index is capped at 3, so spriteName needs four entries for states 0 to 3
            // and above. State 5, for example, uses spriteName[3].
            TransformIcon.GetComponent<tk2dSprite>().spriteId =
                TransformIcon.GetComponent<tk2dSprite>().GetSpriteIdByName(spriteName[Mathf.Min(3, state)]);
            
            // Icon buy
            TransformIconBuy = transform.FindChild("IconBuy");
            // The buy button stays hidden until the row is opened.
            TransformIconBuy.gameObject.SetActiveRecursively(false);
            
            // PowerUps
            TransformPowerUp1 = transform.FindChild("PowerUp1");
            // Only PowerUp1's Y is recorded; on closing, PowerUp2 and PowerUp3 return to that same
            // Y.
            DefaultPowerUpPosY = TransformPowerUp1.localPosition.y;
            // Markers turn green cumulatively: state 2 colours PowerUp1 and PowerUp2, and state 3
            // or more colours all three.
            if (state >= 1)
                TransformPowerUp1.GetComponent<tk2dSlicedSprite>().color = Color.green;

            TransformPowerUp2 = transform.FindChild("PowerUp2");
            if (state >= 2)
                TransformPowerUp2.GetComponent<tk2dSlicedSprite>().color = Color.green;

            TransformPowerUp3 = transform.FindChild("PowerUp3");
            if (state >= 3)
                TransformPowerUp3.GetComponent<tk2dSlicedSprite>().color = Color.green;
                        
            // Description
            TransformTextDescription = transform.FindChild("TextDescription");
            textMesh = TransformTextDescription.GetComponent<tk2dTextMesh>();
            // States 0 to 3 index textDescription directly, so it needs four entries.
            if (state <= 3)
            {
                textMesh.text = textDescription[state];
            }
            else
            {
                // The newline padding makes the text split into exactly three lines, so opening a
                // maxed row adds no extra height.
                textMesh.text = "\n" + Strings.STORE_MAX + "\n";
            }
            // Commit rebuilds the text mesh from the new text; without it the change is not shown.
            textMesh.Commit();
            // The description is shown only while the row is open.
            TransformTextDescription.gameObject.SetActiveRecursively(false);
            
            // Level
            TransformTextLevel = transform.FindChild("TextLevel");
            DefaultTextLevelPosY = TransformTextLevel.localPosition.y;
            textMesh = TransformTextLevel.GetComponent<tk2dTextMesh>();
            // States 0 to 2 show the level label followed by the number, for example state 1 gives
            // MISSION_LEVEL + "1"; state 3 or more shows MAX_LEVEL.
            if (state <= 2)
            {
                textMesh.text = Strings.MISSION_LEVEL + state.ToString();
            }
            else
            {
                textMesh.text = Strings.MAX_LEVEL;
            }
            textMesh.Commit();
            
            // PackAmount
            TransformTextPackAmount = transform.FindChild("TextPackAmount");
            DefaultTextPackAmountPosY = TransformTextPackAmount.localPosition.y;
            // Upgradable rows never show a pack amount, but its default Y is still recorded.
            TransformTextPackAmount.gameObject.SetActiveRecursively(false);
            
            // Price
            TransformTextPrice = transform.FindChild("TextPrice");
            DefaultTextPricePosY = TransformTextPrice.localPosition.y;
            textMesh = TransformTextPrice.GetComponent<tk2dTextMesh>();
            // TextPrice holds one price per upgrade step, indices 0 to 2. From state 3 on, the
            // price reads "---".
            if (state <= 2)
            {
                textMesh.text = TextPrice[state].ToString();
            }
            else
            {
                textMesh.text = "---";
            }
            textMesh.Commit();
            
            // Remaining
            TransformTextRemaining = transform.FindChild("TextRemaining");
            // Upgradable rows keep the remaining-count text hidden even when open, because only
            // the Consumable open branch activates it.
            TransformTextRemaining.gameObject.SetActiveRecursively(false);
            
            // Title
            TransformTitle = transform.FindChild("TextTitle");
            // The title is set the same way for every item type.
            DefaultTextTitlePosY = TransformTitle.localPosition.y;
            textMesh = TransformTitle.GetComponent<tk2dTextMesh>();
            textMesh.text = TextTitle;
            textMesh.Commit();
        }
        else if (itemType == Enums.StoreItemType.Consumable)
        {
            // Background icon
            TransformBackgroundIcon = transform.FindChild("BackgroundIcon");
            // Consumable rows use the first sprite, description and price only, and hide all three
            // progress markers and the level text.
            DefaultBackgroundPosY = TransformBackgroundIcon.localPosition.y;
            
            // Icon
            TransformIcon = TransformBackgroundIcon.FindChild("Icon");
            TransformIcon.GetComponent<tk2dSprite>().spriteId =
                TransformIcon.GetComponent<tk2dSprite>().GetSpriteIdByName(spriteName[0]);
            
            // Icon buy
            TransformIconBuy = transform.FindChild("IconBuy");
            TransformIconBuy.gameObject.SetActiveRecursively(false);
            
            // PowerUps
            TransformPowerUp1 = transform.FindChild("PowerUp1");
            DefaultPowerUpPosY = TransformPowerUp1.localPosition.y;
            // All three markers stay hidden for consumables; the layout code never moves them for
            // this type.
            TransformPowerUp1.gameObject.SetActiveRecursively(false);

            TransformPowerUp2 = transform.FindChild("PowerUp2");
            TransformPowerUp2.gameObject.SetActiveRecursively(false);

            TransformPowerUp3 = transform.FindChild("PowerUp3");
            TransformPowerUp3.gameObject.SetActiveRecursively(false);
            
            // Description
            TransformTextDescription = transform.FindChild("TextDescription");
            textMesh = TransformTextDescription.GetComponent<tk2dTextMesh>();
            textMesh.text = textDescription[0];
            textMesh.Commit();
            TransformTextDescription.gameObject.SetActiveRecursively(false);
            
            // Level
            TransformTextLevel = transform.FindChild("TextLevel");
            DefaultTextLevelPosY = TransformTextLevel.localPosition.y;
            TransformTextLevel.gameObject.SetActiveRecursively(false);
            
            // Pack amount
            TransformTextPackAmount = transform.FindChild("TextPackAmount");
            DefaultTextPackAmountPosY = TransformTextPackAmount.localPosition.y;
            // A pack larger than one shows as "(" + count + " " + PACK + ")", for example "(5
            // ...)"; a pack of 1 or less hides the text.
            if (TextPack > 1)
            {
                textMesh = TransformTextPackAmount.GetComponent<tk2dTextMesh>();
                textMesh.text = "(" + TextPack.ToString() + " " + Strings.PACK + ")";
                textMesh.Commit();
            }
            else
            {
                TransformTextPackAmount.gameObject.SetActiveRecursively(false);
            }
            
            // Price
            TransformTextPrice = transform.FindChild("TextPrice");
            DefaultTextPricePosY = TransformTextPrice.localPosition.y;
            textMesh = TransformTextPrice.GetComponent<tk2dTextMesh>();
            // The first price, already halved if a promotion matched above.
            textMesh.text = TextPrice[0].ToString();
            textMesh.Commit();
            
            // Remaining
            TransformTextRemaining = transform.FindChild("TextRemaining");
            textMesh = TransformTextRemaining.GetComponent<tk2dTextMesh>();
            // Counts come from StorageManager; each is appended to the STORE_REMAINING label.
            switch (item)
            {
                case Enums.StoreItems.Atomic:
                    textMesh.text = Strings.STORE_REMAINING + storageManager.GetAmountAtomic().ToString();
                    break;
                case Enums.StoreItems.DoubleCoins:
                    textMesh.text = Strings.STORE_REMAINING + storageManager.GetAmountDoubleCoins().ToString();
                    break;
                case Enums.StoreItems.BetterLuck:
                    textMesh.text = Strings.STORE_REMAINING + storageManager.GetAmountBetterLuck().ToString();
                    break;
                case Enums.StoreItems.SecondChance:
                    textMesh.text = Strings.STORE_REMAINING + storageManager.GetAmountSecondChance().ToString();
                    break;
                case Enums.StoreItems.Cannon:
                    textMesh.text = Strings.STORE_REMAINING + storageManager.GetAmountCannon().ToString();
                    break;
                // The skip-mission items get no count. UpdateItem is the code that fills their
                // description and price from the mission table.
                case Enums.StoreItems.SkipMission1:
                    textMesh.text = string.Empty;
                    break;
                case Enums.StoreItems.SkipMission2:
                    textMesh.text = string.Empty;
                    break;
                case Enums.StoreItems.SkipMission3:
                    textMesh.text = string.Empty;
                    break;
                    
                default:
                    throw new Exception("!!! ERRO !!! StoreItemMonobehaviour");
            }
            textMesh.Commit();
            // Built now but shown only while the row is open.
            TransformTextRemaining.gameObject.SetActiveRecursively(false);
            
            // Title
            TransformTitle = transform.FindChild("TextTitle");
            DefaultTextTitlePosY = TransformTitle.localPosition.y;
            textMesh = TransformTitle.GetComponent<tk2dTextMesh>();
            textMesh.text = TextTitle;
            textMesh.Commit();
        }
        else if (itemType == Enums.StoreItemType.NonConsumable)
        {
            // NonConsumable rows use a state read from StorageManager; only ExtraHeart and
            // SurvivalMode are accepted.
            int state = 0;
            
            switch (item)
            {
                case Enums.StoreItems.ExtraHeart:
                    state = storageManager.GetExtraHeartState();
                    break;
                case Enums.StoreItems.SurvivalMode:
                    state = storageManager.GetSurvivalState();
                    break;
                    
                default:
                    throw new Exception("!!! ERRO !!! StoreItemMonobehaviour");
            }
            
            // Background icon
            TransformBackgroundIcon = transform.FindChild("BackgroundIcon");
            DefaultBackgroundPosY = TransformBackgroundIcon.localPosition.y;
            
            // Icon
            TransformIcon = TransformBackgroundIcon.FindChild("Icon");
            TransformIcon.GetComponent<tk2dSprite>().spriteId =
                TransformIcon.GetComponent<tk2dSprite>().GetSpriteIdByName(spriteName[0]);
            
            // Icon buy
            TransformIconBuy = transform.FindChild("IconBuy");
            TransformIconBuy.gameObject.SetActiveRecursively(false);
            
            // PowerUps
            TransformPowerUp1 = transform.FindChild("PowerUp1");
            DefaultPowerUpPosY = TransformPowerUp1.localPosition.y;
            // A single marker shows ownership, turning green at state 1 or more.
            if (state >= 1)
                TransformPowerUp1.GetComponent<tk2dSlicedSprite>().color = Color.green;

            TransformPowerUp2 = transform.FindChild("PowerUp2");
            // The second and third markers are hidden for this type.
            TransformPowerUp2.gameObject.SetActiveRecursively(false);

            TransformPowerUp3 = transform.FindChild("PowerUp3");
            TransformPowerUp3.gameObject.SetActiveRecursively(false);
            
            // Description
            TransformTextDescription = transform.FindChild("TextDescription");
            textMesh = TransformTextDescription.GetComponent<tk2dTextMesh>();
            textMesh.text = textDescription[0];
            textMesh.Commit();
            TransformTextDescription.gameObject.SetActiveRecursively(false);
            
            // Level
            TransformTextLevel = transform.FindChild("TextLevel");
            DefaultTextLevelPosY = TransformTextLevel.localPosition.y;
            TransformTextLevel.gameObject.SetActiveRecursively(false);
            
            // PackAmount
            TransformTextPackAmount = transform.FindChild("TextPackAmount");
            DefaultTextPackAmountPosY = TransformTextPackAmount.localPosition.y;
            TransformTextPackAmount.gameObject.SetActiveRecursively(false);
            
            // Price
            TransformTextPrice = transform.FindChild("TextPrice");
            DefaultTextPricePosY = TransformTextPrice.localPosition.y;
            textMesh = TransformTextPrice.GetComponent<tk2dTextMesh>();
            // State 0 shows the first price; state 1 or more shows "---".
            if (state < 1)
            {
                textMesh.text = TextPrice[0].ToString();
            }
            else
            {
                textMesh.text = "---";
            }
            textMesh.Commit();
            
            // Remaining
            TransformTextRemaining = transform.FindChild("TextRemaining");
            TransformTextRemaining.gameObject.SetActiveRecursively(false);
            
            // Title
            TransformTitle = transform.FindChild("TextTitle");
            DefaultTextTitlePosY = TransformTitle.localPosition.y;
            textMesh = TransformTitle.GetComponent<tk2dTextMesh>();
            textMesh.text = TextTitle;
            textMesh.Commit();
        }
        else
        {
            throw new Exception("!!! ERRO !!! StoreItemMonobehaviour");
        }

        // The buy button found in the type branch carries the button behaviour. Its type decides
        // which action the button triggers.
        ButtonGenericSlicedSprite genericBehaviour = TransformIconBuy.GetComponent<ButtonGenericSlicedSprite>();

        // Asserts that the behaviour exists before its type is set below.
        Util.AssertTrue(genericBehaviour != null, "GenericButton behaviour not found on Button Buy");

        // Store items map to store button types, and the three skip-mission items map to the
        // mission skip buttons.
        switch (item)
        {
            case Enums.StoreItems.BetterLuck:
                genericBehaviour.type = Enums.ButtonType.Store_ItemBetterLuck;
                break;
            case Enums.StoreItems.ExtraHeart:
                genericBehaviour.type = Enums.ButtonType.Store_ItemExtraHeart;
                break;
            case Enums.StoreItems.CoinValue:
                genericBehaviour.type = Enums.ButtonType.Store_ItemCoinValue;
                break;
            case Enums.StoreItems.SurvivalMode:
                genericBehaviour.type = Enums.ButtonType.Store_ItemSurvivalMode;
                break;
            case Enums.StoreItems.PowerGoldenCat:
                genericBehaviour.type = Enums.ButtonType.Store_ItemPowerGoldenCat;
                break;
            case Enums.StoreItems.PowerSuperMouse:
                genericBehaviour.type = Enums.ButtonType.Store_ItemPowerSuperMouse;
                break;
            case Enums.StoreItems.PowerCatFrenzy:
                genericBehaviour.type = Enums.ButtonType.Store_ItemPowerCatFrenzy;
                break;
            case Enums.StoreItems.DoubleCoins:
                genericBehaviour.type = Enums.ButtonType.Store_ItemDoubleCoins;
                break;
            case Enums.StoreItems.SecondChance:
                genericBehaviour.type = Enums.ButtonType.Store_ItemSecondChance;
                break;
            case Enums.StoreItems.Atomic:
                genericBehaviour.type = Enums.ButtonType.Store_ItemAtomic;
                break;
            case Enums.StoreItems.Sword:
                genericBehaviour.type = Enums.ButtonType.Store_ItemSword;
                break;
            case Enums.StoreItems.Cannon:
                genericBehaviour.type = Enums.ButtonType.Store_ItemCannon;
                break;
            case Enums.StoreItems.SkipMission1:
                genericBehaviour.type = Enums.ButtonType.Mission_Skip1;
                break;
            case Enums.StoreItems.SkipMission2:
                genericBehaviour.type = Enums.ButtonType.Mission_Skip2;
                break;
            case Enums.StoreItems.SkipMission3:
                genericBehaviour.type = Enums.ButtonType.Mission_Skip3;
                break;
                
            default:
                throw new Exception("!!! ERRO !!! StoreItemMonobehaviour");
        }

        // Every branch that reaches here has set TransformTextLevel. Disabling its renderers,
        // including the child renderers GetComponentsInChildren returns, hides the level text
        // while its object stays active.
        if (TransformTextLevel != null)
        {
            var renderers = TransformTextLevel.GetComponentsInChildren<Renderer>();
            renderers.ForEach(renderer => renderer.enabled = false);
        }
    }

    /// <summary>
    /// Toggles the row using isOpen. Closing restores the defaults captured in ConfigureItem and
    /// shifts the other rows back. Opening computes the extra height from the description's line
    /// count, moves children to fixed expanded positions, shifts the other rows down and asks
    /// StoreItemCreator to close the others.
    /// </summary>
    public void OpenOrCloseItem()
    {
        // The click sound plays for both opening and closing.
        SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Click);
        
        // Close item
        if (isOpen)
        {
            // Only Y is reset on closing; X and Z are read back from the current values.
            GetComponent<tk2dSlicedSprite>().dimensions = new Vector2(GetComponent<tk2dSlicedSprite>().dimensions.x, DefaultItemDimensionY);
            
            TransformBackgroundIcon.localPosition = new Vector3(TransformBackgroundIcon.localPosition.x, DefaultBackgroundPosY, TransformBackgroundIcon.localPosition.z);
            TransformCoinLyingDown.localPosition = new Vector3(TransformCoinLyingDown.localPosition.x, DefaultCoinLyingDownPosY, TransformCoinLyingDown.localPosition.z);
            TransformTextPrice.localPosition = new Vector3(TransformTextPrice.localPosition.x, DefaultTextPricePosY, TransformTextPrice.localPosition.z);
            TransformTitle.localPosition = new Vector3(TransformTitle.localPosition.x, DefaultTextTitlePosY, TransformTitle.localPosition.z);
            TransformTextDescription.gameObject.SetActiveRecursively(false);
            TransformIconBuy.gameObject.SetActiveRecursively(false);
            TransformIconPromotion.localPosition = new Vector3(TransformIconPromotion.localPosition.x, DefaultIconPromotionPosY, TransformIconPromotion.localPosition.z);

            // Each type restores only the children its open branch moved, so the three branches
            // below must stay in step with the open branches.
            if (ItemType == Enums.StoreItemType.Upgradable)
            {
                TransformPowerUp1.localPosition = new Vector3(TransformPowerUp1.localPosition.x, DefaultPowerUpPosY, TransformPowerUp1.localPosition.z);
                TransformPowerUp2.localPosition = new Vector3(TransformPowerUp2.localPosition.x, DefaultPowerUpPosY, TransformPowerUp2.localPosition.z);
                TransformPowerUp3.localPosition = new Vector3(TransformPowerUp3.localPosition.x, DefaultPowerUpPosY, TransformPowerUp3.localPosition.z);
                
                TransformTextLevel.localPosition = new Vector3(TransformTextLevel.localPosition.x, DefaultTextLevelPosY, TransformTextLevel.localPosition.z);
            }
            else if (ItemType == Enums.StoreItemType.Consumable)
            {
                TransformTextPackAmount.localPosition = new Vector3(TransformTextPackAmount.localPosition.x, DefaultTextPackAmountPosY, TransformTextPackAmount.localPosition.z);
                TransformTextRemaining.gameObject.SetActiveRecursively(false);
            }
            else if (ItemType == Enums.StoreItemType.NonConsumable)
            {
                TransformPowerUp1.localPosition = new Vector3(TransformPowerUp1.localPosition.x, DefaultPowerUpPosY, TransformPowerUp1.localPosition.z);
            }
            else
            {
                throw new Exception("!!! ERRO !!! StoreItemMonobehaviour");
            }
            
            // X and Z are fixed constants here and in the open branch; only Y comes from the
            // captured defaults.
            GetComponent<BoxCollider>().center = new Vector3(0.8564f, DefaultBoxColliderCenter, 0.0f);
            GetComponent<BoxCollider>().size = new Vector3(1.7128f, DefaultBoxColliderSize, 0.200000f);

            // Negating the stored offset undoes the shift applied when the row was opened, for
            // example -0.3943 becomes +0.3943.
            StoreItemCreator.Instance.RearrangeStoreItems(Item, deltaYOpenClose * -1);

            // Set only after the rearrangement call.
            isOpen = false;
        }
        // Open item
        else
        {
            // Each description line beyond three adds height and shifts the children up.
            int deltaLinesMore = 0;
            float deltaYMore = 0.0f;

            tk2dTextMesh textMesh;

            textMesh = TransformTextDescription.GetComponent<tk2dTextMesh>();

            // The count is taken on newline characters, so "a\nb\nc\nd\ne" gives 5 lines,
            // deltaLinesMore 2 and deltaYMore 0.1516.
            int linesCount = textMesh.text.Split('\n').Length;
            deltaLinesMore = Mathf.Max(0, linesCount - 3);
            deltaYMore = deltaLinesMore * DELTA_Y_FOR_EACH_LINE;

            // The sprite height grows by 23.2 per extra line; with 2 extra lines it becomes 190.32
            // + 46.4 = 236.72.
            GetComponent<tk2dSlicedSprite>().dimensions = new Vector2(GetComponent<tk2dSlicedSprite>().dimensions.x, 190.32f + (deltaLinesMore * 23.2f));
            
            // Expanded positions are fixed values plus deltaYMore, not offsets from the captured
            // defaults.
            TransformBackgroundIcon.localPosition = new Vector3(TransformBackgroundIcon.localPosition.x, 0.2872f + deltaYMore, TransformBackgroundIcon.localPosition.z);
            TransformCoinLyingDown.localPosition = new Vector3(TransformCoinLyingDown.localPosition.x, 0.4869f + deltaYMore, TransformCoinLyingDown.localPosition.z);
            TransformTextPrice.localPosition = new Vector3(TransformTextPrice.localPosition.x, 0.4869f + deltaYMore, TransformTextPrice.localPosition.z);
            TransformTitle.localPosition = new Vector3(TransformTitle.localPosition.x, 0.4869f + deltaYMore, TransformTitle.localPosition.z);
            // The description and buy button appear only in this expanded state.
            TransformTextDescription.gameObject.SetActiveRecursively(true);
            TransformIconBuy.gameObject.SetActiveRecursively(true);
            TransformIconPromotion.localPosition = new Vector3(TransformIconPromotion.localPosition.x, 0.4253f + deltaYMore, TransformIconPromotion.localPosition.z);
            
            // Upgradable rows move all three markers and the level text, Consumable rows move the
            // pack text and reveal the remaining count, and NonConsumable rows move only the first
            // marker.
            if (ItemType == Enums.StoreItemType.Upgradable)
            {
                TransformPowerUp1.localPosition = new Vector3(TransformPowerUp1.localPosition.x, 0.302f + deltaYMore, TransformPowerUp1.localPosition.z);
                TransformPowerUp2.localPosition = new Vector3(TransformPowerUp2.localPosition.x, 0.302f + deltaYMore, TransformPowerUp2.localPosition.z);
                TransformPowerUp3.localPosition = new Vector3(TransformPowerUp3.localPosition.x, 0.302f + deltaYMore, TransformPowerUp3.localPosition.z);
                
                TransformTextLevel.localPosition = new Vector3(TransformTextLevel.localPosition.x, 0.3687f + deltaYMore, TransformTextLevel.localPosition.z);
            }
            else if (ItemType == Enums.StoreItemType.Consumable)
            {
                TransformTextPackAmount.localPosition = new Vector3(TransformTextPackAmount.localPosition.x, 0.3608f + deltaYMore, TransformTextPackAmount.localPosition.z);
                TransformTextRemaining.gameObject.SetActiveRecursively(true);
            }
            else if (ItemType == Enums.StoreItemType.NonConsumable)
            {
                TransformPowerUp1.localPosition = new Vector3(TransformPowerUp1.localPosition.x, 0.302f + deltaYMore, TransformPowerUp1.localPosition.z);
            }
            else
            {
                throw new Exception("!!! ERRO !!! StoreItemMonobehaviour");
            }
            
            // Default values
            // Widget size: 1.7128, 0.5906
            // Widget center: 0.8564, 0.2953
            
            GetComponent<BoxCollider>().center = new Vector3(0.8564f, 0.2953f + 0.0363f * deltaLinesMore, 0.0f);
            // The collider grows by about half a sprite line step per extra line in center and a
            // full step in size. With 2 extra lines, center Y is 0.2953 + 0.0726 = 0.3679 and size
            // Y is 0.5906 + 0.145 = 0.7356.
            GetComponent<BoxCollider>().size = new Vector3(1.7128f, 0.5906f + 0.0725f * deltaLinesMore, 0.200000f);
            
            // With 2 extra lines this is -0.2427 - 0.1516 = -0.3943. It is kept so that closing
            // can reverse it.
            deltaYOpenClose = (-0.2427f - DELTA_Y_FOR_EACH_LINE * deltaLinesMore);

            // The other rows are moved by this offset before CloseAllItems runs.
            StoreItemCreator.Instance.RearrangeStoreItems(Item, deltaYOpenClose);

            // Records an analytics event naming the opened item; any item outside the fifteen
            // listed throws.
            switch (this.Item)
            {
                case Enums.StoreItems.BetterLuck:
                    VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.ClickStoreBetterLuck);
                    break;
                case Enums.StoreItems.ExtraHeart:
                    VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.ClickStoreExtraHeart);
                    break;
                case Enums.StoreItems.CoinValue:
                    VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.ClickStoreCoinValue);
                    break;
                case Enums.StoreItems.SurvivalMode:
                    VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.ClickStoreSurvival);
                    break;
                case Enums.StoreItems.PowerGoldenCat:
                    VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.ClickStoreGoldenCat);
                    break;
                case Enums.StoreItems.PowerSuperMouse:
                    VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.ClickStoreSuperMouse);
                    break;
                case Enums.StoreItems.PowerCatFrenzy:
                    VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.ClickStoreCatFrenzy);
                    break;
                case Enums.StoreItems.DoubleCoins:
                    VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.ClickStoreDoubleCoins);
                    break;
                case Enums.StoreItems.SecondChance:
                    VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.ClickStoreSecondChance);
                    break;
                case Enums.StoreItems.Atomic:
                    VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.ClickStoreAtomic);
                    break;
                case Enums.StoreItems.Sword:
                    VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.ClickStoreSword);
                    break;
                case Enums.StoreItems.Cannon:
                    VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.ClickStoreCannon);
                    break;
                case Enums.StoreItems.SkipMission1:
                    VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.ClickStoreSkipMission1);
                    break;
                case Enums.StoreItems.SkipMission2:
                    VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.ClickStoreSkipMission2);
                    break;
                case Enums.StoreItems.SkipMission3:
                    VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.ClickStoreSkipMission3);
                    break;
                    
                default:
                    throw new Exception("!!! ERRO !!! StoreItemMonobehaviour");
            }

            // isOpen is still false during this call, so this row still reads as closed while the
            // others are closed.
            StoreItemCreator.Instance.CloseAllItems();
            isOpen = true;
        }
    }
    
    /// <summary>
    /// Rereads progress and counts from StorageManager and rewrites the state-dependent visuals. It
    /// relies on the transforms and data stored by ConfigureItem. Layout, collider and open state
    /// are left as they are, so a changed description keeps the current row height until the row is
    /// closed and reopened.
    /// </summary>
    public void UpdateItem()
    {
        StorageManager storageManager = StorageManager.Instance;
        tk2dTextMesh textMesh;
        int state = 0;

        // Applies the same state rules as ConfigureItem's Upgradable branch: sprite index capped
        // at 3, cumulative green markers, four descriptions and three prices.
        if (ItemType == Enums.StoreItemType.Upgradable)
        {
            switch (Item)
            {
                case Enums.StoreItems.Sword:
                    state = storageManager.GetWeaponSwordState();
                    break;
                case Enums.StoreItems.PowerGoldenCat:
                    state = storageManager.GetPowerGoldenCatState();
                    break;
                case Enums.StoreItems.PowerSuperMouse:
                    state = storageManager.GetPowerSuperMouseState();
                    break;
                case Enums.StoreItems.PowerCatFrenzy:
                    state = storageManager.GetPowerCatFrenzyState();
                    break;
                case Enums.StoreItems.CoinValue:
                    state = storageManager.GetCoinTypeState();
                    break;
                    
                default:
                    throw new Exception("!!! ERRO !!! StoreItemMonobehaviour");
            }

            // Uses the stored SpriteName array, so it needs the same four entries that
            // ConfigureItem used.
            TransformIcon.GetComponent<tk2dSprite>().spriteId =
                TransformIcon.GetComponent<tk2dSprite>().GetSpriteIdByName(SpriteName[Mathf.Min(3, state)]);

            // Markers are only ever turned green here, never back, which matches state only
            // rising.
            if (state >= 1)
                TransformPowerUp1.GetComponent<tk2dSlicedSprite>().color = Color.green;

            if (state >= 2)
                TransformPowerUp2.GetComponent<tk2dSlicedSprite>().color = Color.green;

            if (state >= 3)
                TransformPowerUp3.GetComponent<tk2dSlicedSprite>().color = Color.green;
            
            // Description, level and price text follow the same thresholds as in ConfigureItem:
            // description up to state 3, level number and price up to state 2.
            textMesh = TransformTextDescription.GetComponent<tk2dTextMesh>();
            if (state <= 3)
            {
                textMesh.text = TextDescription[state];
            }
            else
            {
                textMesh.text = "\n" + Strings.STORE_MAX + "\n";
            }
            textMesh.Commit();
            
            textMesh = TransformTextLevel.GetComponent<tk2dTextMesh>();
            if (state <= 2)
            {
                textMesh.text = Strings.MISSION_LEVEL + state.ToString();
            }
            else
            {
                textMesh.text = Strings.MAX_LEVEL;
            }
            textMesh.Commit();
            
            textMesh = TransformTextPrice.GetComponent<tk2dTextMesh>();
            if (state <= 2)
            {
                textMesh.text = TextPrice[state].ToString();
            }
            else
            {
                textMesh.text = "---";
            }
            textMesh.Commit();
        }
        else if (ItemType == Enums.StoreItemType.Consumable)
        {
            // textMesh starts as the remaining-count text; the skip-mission cases later point it
            // at other meshes.
            textMesh = TransformTextRemaining.GetComponent<tk2dTextMesh>();
            switch (Item)
            {
                case Enums.StoreItems.BetterLuck:
                    // The count is concatenated directly, producing the same text as the ToString
                    // calls in ConfigureItem.
                    textMesh.text = Strings.STORE_REMAINING + storageManager.GetAmountBetterLuck();
                    break;
                case Enums.StoreItems.DoubleCoins:
                    textMesh.text = Strings.STORE_REMAINING + storageManager.GetAmountDoubleCoins();
                    break;
                case Enums.StoreItems.SecondChance:
                    textMesh.text = Strings.STORE_REMAINING + storageManager.GetAmountSecondChance();
                    break;
                case Enums.StoreItems.Atomic:
                    textMesh.text = Strings.STORE_REMAINING + storageManager.GetAmountAtomic();
                    break;
                case Enums.StoreItems.Cannon:
                    textMesh.text = Strings.STORE_REMAINING + storageManager.GetAmountCannon();
                    break;
                // Skip-mission rows clear their count, then take description and price from the
                // mission table.
                case Enums.StoreItems.SkipMission1:
                    textMesh.text = string.Empty;

                    textMesh.Commit();

                    // The table is indexed by level times three plus the slot, so at mission level
                    // 2 the three skip items read entries 6, 7 and 8.
                    Mission skipMission1 = MissionManager.MISSIONS[(storageManager.GetMissionsLevel() * 3) + 0];
               
                    textMesh = TransformTextDescription.GetComponent<tk2dTextMesh>();
                    textMesh.text = skipMission1.Description;
                    textMesh.Commit();

                    textMesh = TransformTextPrice.GetComponent<tk2dTextMesh>();
                    textMesh.text = skipMission1.Price.ToString();
                    break;
                case Enums.StoreItems.SkipMission2:
                    textMesh.text = string.Empty;

                    textMesh.Commit();

                    Mission skipMission2 = MissionManager.MISSIONS[(storageManager.GetMissionsLevel() * 3) + 1];

                    textMesh = TransformTextDescription.GetComponent<tk2dTextMesh>();
                    textMesh.text = skipMission2.Description;
                    textMesh.Commit();

                    textMesh = TransformTextPrice.GetComponent<tk2dTextMesh>();
                    textMesh.text = skipMission2.Price.ToString();
                    break;
                case Enums.StoreItems.SkipMission3:
                    textMesh.text = string.Empty;

                    textMesh.Commit(); 
                
                    Mission skipMission3 = MissionManager.MISSIONS[(storageManager.GetMissionsLevel() * 3) + 2];

                    textMesh = TransformTextDescription.GetComponent<tk2dTextMesh>();
                    textMesh.text = skipMission3.Description;
                    textMesh.Commit();

                    textMesh = TransformTextPrice.GetComponent<tk2dTextMesh>();
                    textMesh.text = skipMission3.Price.ToString();
                    break;
                    
                default:
                    throw new Exception("!!! ERRO !!! StoreItemMonobehaviour");
            }
            // This commits whichever mesh textMesh last points to: the remaining-count text for
            // the count items, or the price text for the skip-mission items, whose earlier meshes
            // were committed inside their case.
            textMesh.Commit();
        }
        else if (ItemType == Enums.StoreItemType.NonConsumable)
        {
            // Same two items and state sources as ConfigureItem's NonConsumable branch.
            switch (Item)
            {
                case Enums.StoreItems.ExtraHeart:
                    state = storageManager.GetExtraHeartState();
                    break;
                case Enums.StoreItems.SurvivalMode:
                    state = storageManager.GetSurvivalState();
                    break;
                    
                default:
                    throw new Exception("!!! ERRO !!! StoreItemMonobehaviour");
            }
            
            // Ownership colours the single marker green and replaces the price with "---", as in
            // ConfigureItem.
            if (state >= 1)
                TransformPowerUp1.GetComponent<tk2dSlicedSprite>().color = Color.green;

            textMesh = TransformTextPrice.GetComponent<tk2dTextMesh>();
            if (state < 1)
            {
                textMesh.text = TextPrice[0].ToString();
            }
            else
            {
                textMesh.text = "---";
            }
            textMesh.Commit();
        }
        else
        {
            // Reached only when ItemType is none of the three handled types.
            throw new Exception("!!! ERRO !!! StoreItemMonobehaviour");
        }
    }
}
