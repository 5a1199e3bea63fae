/*
 * Builds the store catalogue once and keeps it across scene loads. Awake fills storeItems,
 * publishes the component through the static Instance and marks it to survive level changes. Each
 * entry's texts are chosen when it is built, from Strings.Portugues and the BOUNTY flag, so
 * changing either later leaves built entries unchanged. Every entry passes a name, an integer, a
 * StoreItemType, four icon names, four description texts, a three-entry integer array and a
 * StoreItems value.
 */
using System.Collections.Generic;
using UnityEngine;

public class ItemList : MonoBehaviour
{
    /// <summary>
    /// PopulateItems fills this public list in insertion order. Anything that reads it by position
    /// depends on the order of the Add calls below.
    /// </summary>
    public List<StoreItem> storeItems = new List<StoreItem>();

    /// <summary>
    /// This is set only in Awake. It stays null until an ItemList has awoken, and then it holds the
    /// last one to do so.
    /// </summary>
    public static ItemList Instance
    {
        get;
        private set;
    }

    /// <summary>
    /// This reads Constantes.BOUNTY each time it is used. It selects the themed variant of names,
    /// icons and texts throughout PopulateItems.
    /// </summary>
    private static bool BOUNTY
    {
        get{ return Constantes.BOUNTY;}
    }

    void Awake()
    {
        // Items are added before Instance is published, so code reaching the list through Instance
        // never finds it half filled.
        PopulateItems();
        Instance = this;
        // Keeping this object alive across scene loads also keeps the populated list, without
        // rebuilding it when scenes change.
        DontDestroyOnLoad(this);
    }
    
    // Populates items available on the store
    private void PopulateItems()
    {
        // Upgradable entries fill all four icon and text slots and all three integers. With BOUNTY
        // false the icons are IconSword1, IconSword2, IconSword3, IconSword3; with BOUNTY true
        // they are IconSword, IconSword1, IconSword2, IconSword3. The nested conditionals pick the
        // language first, then the theme, for each text.
        storeItems.Add(new StoreItem((Strings.Portugues ? (BOUNTY ? "SABRE DE LUZ" : "ESPADA") : (BOUNTY ? "LIGHTSABER" : "SWORD")), -1, global::Enums.StoreItemType.Upgradable, new string[] { (BOUNTY ? "IconSword" : "IconSword1"), (BOUNTY ? "IconSword1" : "IconSword2"), (BOUNTY ? "IconSword2" : "IconSword3"), (BOUNTY ? "IconSword3" : "IconSword3") }, new string[] { (Strings.Portugues ? (BOUNTY ? "APRIMORE PARA QUE SEU\nSABRE DE LUZ DURE MAIS" : "APRIMORE PARA QUE SUA\nESPADA DURE MAIS") : (BOUNTY ? "UPGRADE SO YOUR LIGHTSABER\nWILL LAST LONGER" : "UPGRADE SO YOUR SWORD\nWILL LAST LONGER")), (Strings.Portugues ? (BOUNTY ? "FATIANDO ZUMBIS\nGALÁXIA AFORA!" : "FATIANDO ZUMBIS\nCOMO UM NINJA!") : (BOUNTY ? "SLICING CLONE ZOMBIES\nAROUND THE GALAXY!" : "SLICING ZOMBIES LIKE A\nNINJA!")), (Strings.Portugues ? (BOUNTY ? "ATACANDO O IMPÉRIO DE\nCLONES ZUMBIS!" : "SINTA O PODER DA FORÇA!") : (BOUNTY ? "STRIKING BACK AT\nTHE ZOMBIE EMPIRE!" : "FEEL THE POWER OF THE FORCE!")), (Strings.Portugues ? (BOUNTY ? "ZUMBI... EU SOU\nSEU PESADELO!!!" : "QUE A FORÇA ESTEJA\nCOM VOCÊ!") : (BOUNTY ? "ZOMBIE... I AM\nYOUR NIGHTMARE!!!" : "MAY THE FORCE BE WITH YOU!")) }, new int[] { 350, 1500, 4000 }, global::Enums.StoreItems.Sword));
        // Consumable and non-consumable entries use only the first slot of each array and pad the
        // rest with string.Empty or -1.
        storeItems.Add(new StoreItem((Strings.Portugues ? "CANHÃO" : "CANNON"), 1, global::Enums.StoreItemType.Consumable, new string[] { "IconCannon2", string.Empty, string.Empty, string.Empty }, new string[] { (Strings.Portugues ? "PRECISA DE UMA MÃOZINHA?\nTALVEZ UM CANHÃO\nPOSSA AJUDÁ-LO!" : "DO YOU NEED A HAND?\nMAYBE A CANNON COULD\nHELP YOU!"), string.Empty, string.Empty, string.Empty }, new int[] { 125, -1, -1 }, global::Enums.StoreItems.Cannon));
        // Only the name switches with BOUNTY here; the icon and the description do not. The entry
        // is registered under StoreItems.Atomic, the value that GetItemPrices maps to
        // PRICE_ATOMIC.
        storeItems.Add(new StoreItem((Strings.Portugues ? (BOUNTY ? "BOMBA" : "DINAMITE") : (BOUNTY ? "BOMB" : "DYNAMITE")), 1, global::Enums.StoreItemType.Consumable, new string[] { "Atomic", string.Empty, string.Empty, string.Empty }, new string[] { (Strings.Portugues ? "USE-A PARA DESTRUIR\nTODAS AS AMEAÇAS PRESENTES\nNA TELA." : "USE IT TO DEFEAT ALL THREATS\nPRESENT ON THE SCREEN."), string.Empty, string.Empty, string.Empty }, new int[] { 100, -1, -1 }, global::Enums.StoreItems.Atomic));
        // Double coins and lucky charm pass 5 as the second argument, where the other consumables
        // pass 1.
        storeItems.Add(new StoreItem((Strings.Portugues ? "MOEDAS DUPLAS" : "DOUBLE COINS"), 5, global::Enums.StoreItemType.Consumable, new string[] { "CoinMoreCoins", string.Empty, string.Empty, string.Empty }, new string[] { (Strings.Portugues ? "COLETE 2 MOEDAS AO INVÉS DE 1." : "DROPS 2 COINS INSTEAD OF 1."), string.Empty, string.Empty, string.Empty }, new int[] { 150, -1, -1 }, global::Enums.StoreItems.DoubleCoins));
        // This entry is registered under StoreItems.BetterLuck, which GetItemPrices maps to
        // PRICE_BETTER_LUCK. Its name comes from the English or Portuguese literal alone.
        storeItems.Add(new StoreItem((Strings.Portugues ? "AMULETO DA SORTE" : "LUCKY CHARM"), 5, global::Enums.StoreItemType.Consumable, new string[] { "IconClover", string.Empty, string.Empty, string.Empty }, new string[] { (Strings.Portugues ? "AUMENTA A CHANCE DE\nCOLETAR MOEDAS" : "INCREASES YOUR CHANCES OF\nDROPPING COINS."), string.Empty, string.Empty, string.Empty }, new int[] { 125, -1, -1 }, global::Enums.StoreItems.BetterLuck));
        // Only the description depends on BOUNTY; the four-way choice covers both languages and
        // both themes.
        storeItems.Add(new StoreItem((Strings.Portugues ? "SEGUNDA CHANCE" : "SECOND CHANCE"), 1, global::Enums.StoreItemType.Consumable, new string[] { "SecondChanceMouseHead", string.Empty, string.Empty, string.Empty }, new string[] { (Strings.Portugues ? (BOUNTY ? "GANHA UMA OUTRA CHANCE\nDE SALVAR OS CAÇADORES APÓS\nPERDER TODOS OS CORAÇÕES." : "GANHA UMA OUTRA CHANCE\nDE SALVAR OS HUMANOS APÓS\nPERDER TODOS OS CORAÇÕES.") : (BOUNTY ? "GIVES YOU ANOTHER CHANCE TO\nSAVE THE BOUNTY HUNTERS\nAFTER LOSING ALL YOUR HEARTS." : "GIVES YOU ANOTHER CHANCE\nTO SAVE THE HUMANS AFTER\nLOSING ALL YOUR HEARTS.")), string.Empty, string.Empty, string.Empty }, new int[] { 1000, -1, -1 }, global::Enums.StoreItems.SecondChance));
        // Extra heart and survival mode are the two NonConsumable entries. Both pass -1 as the
        // second argument, as every upgradable entry does.
        storeItems.Add(new StoreItem((Strings.Portugues ? "CORAÇÃO EXTRA" : "EXTRA HEART"), -1, global::Enums.StoreItemType.NonConsumable, new string[] { "IconExtraHeart", string.Empty, string.Empty, string.Empty }, new string[] { (Strings.Portugues ? "PERMANENTEMENTE AUMENTA SUA\nVITALIDADE EM 1 CORAÇÃO." : "PERMANENTLY INCREASES YOUR\nMAXIMUM LIFE BY ONE EXTRA HEART."), string.Empty, string.Empty, string.Empty }, new int[] { 2500, -1, -1 }, global::Enums.StoreItems.ExtraHeart));
        // This entry is registered as SurvivalMode. Its descriptions have no BOUNTY branch, so
        // both themes show the same text.
        storeItems.Add(new StoreItem((Strings.Portugues ? "MODO SOBREVIVÊNCIA" : "SURVIVAL MODE"), -1, global::Enums.StoreItemType.NonConsumable, new string[] { "IconLastChance", string.Empty, string.Empty, string.Empty }, new string[] { (Strings.Portugues ? "APÓS PERDER TODOS OS CORAÇÕES,\nO MODO SOBREVIVÊNCIA É ATIVADO:\nVOCÊ TEM UMA ÚLTIMA CHANCE\nDE JOGAR, PONTUANDO O DOBRO." : "AFTER LOSING ALL YOUR HEARTS,\nSURVIVAL MODE IS TRIGGERED:\nYOU HAVE ONE LAST CHANCE TO\nPLAY, SCORING DOUBLE POINTS."), string.Empty, string.Empty, string.Empty }, new int[] { 2500, -1, -1 }, global::Enums.StoreItems.SurvivalMode));
        // The coin tier thresholds are joined into the text without separators whatever the device
        // locale; the fourth text is shown at max level.
        storeItems.Add(new StoreItem((Strings.Portugues ? "MOEDAS PRECIOSAS" : "PRECIOUS COINS"), -1, global::Enums.StoreItemType.Upgradable, new string[] { "IconCoinValue", "IconCoinValue", "IconCoinValue", "IconCoinValue" }, new string[] { (Strings.Portugues ? ("ATIVA UMA CHANCE DE DUPLICAR O\nVALOR DAS MOEDAS COLETADAS APÓS\nPONTUAR " + Constantes.POINTS_APPEAR_ORANGE_COIN + " EM UMA PARTIDA") : ("ACTIVATES A CHANCE OF DOUBLING\nTHE VALUE OF DROPPED COINS\nAFTER YOU SCORE " + Constantes.POINTS_APPEAR_ORANGE_COIN + " POINTS\nIN A MATCH")), (Strings.Portugues ? ("ATIVA UMA CHANCE DE TRIPLICAR O\nVALOR DAS MOEDAS COLETADAS APÓS\nPONTUAR " + Constantes.POINTS_APPEAR_RED_COIN + " EM UMA PARTIDA") : ("ACTIVATES A CHANCE OF TRIPLICATING\nTHE VALUE OF DROPPED COINS AFTER\nYOU SCORE " + Constantes.POINTS_APPEAR_RED_COIN + " POINTS IN A MATCH")), (Strings.Portugues ? ("ATIVA UMA CHANCE DE QUADRUPLICAR O\nVALOR DAS MOEDAS COLETADAS APÓS\nPONTUAR " + Constantes.POINTS_APPEAR_PURPLE_COIN + " EM UMA PARTIDA") : ("ACTIVATES A CHANCE OF\nQUADRUPLICATING THE VALUE OF\nDROPPED COINS AFTER YOU\nSCORE " + Constantes.POINTS_APPEAR_PURPLE_COIN + " POINTS IN A MATCH")), "\nMAX\n" }, new int[] { 150, 600, 1500 }, global::Enums.StoreItems.CoinValue));
        // The 15, 25 and 35 second durations are literal text in each language and are not read
        // from a constant, so they must be edited here to match any change in the power's timing.
        // The next two entries follow the same pattern.
        storeItems.Add(new StoreItem((Strings.Portugues ? "ZUMBIS DOURADOS" : "GOLDEN ZOMBIE"), -1, global::Enums.StoreItemType.Upgradable, new string[] { "IconGoldenCat", "IconGoldenCat", "IconGoldenCat", "IconGoldenCat" }, new string[] { (Strings.Portugues ? "AUMENTA A DURAÇÃO DOS\nZUMBIS DOURADOS PARA 15\nSEGUNDOS" : "INCREASES THE DURATION OF THE\nGOLDEN ZOMBIE POWER TO 15\nSECONDS"), (Strings.Portugues ? "AUMENTA A DURAÇÃO DOS\nZUMBIS DOURADOS PARA 25\nSEGUNDOS" : "INCREASES THE DURATION OF THE\nGOLDEN ZOMBIE POWER TO 25\nSECONDS"), (Strings.Portugues ? "AUMENTA A DURAÇÃO DOS\nZUMBIS DOURADOS PARA 35\nSEGUNDOS" : "INCREASES THE DURATION OF THE\nGOLDEN ZOMBIE POWER TO 35\nSECONDS"), "\nMAX\n" }, new int[] { 200, 1000, 3000 }, global::Enums.StoreItems.PowerGoldenCat));
        // The name and all three level texts branch on both language and BOUNTY; only the icon
        // list is fixed.
        storeItems.Add(new StoreItem((Strings.Portugues ? (BOUNTY ? "CAÇADORES BLINDADOS" : "SUPER HUMANOS") : (BOUNTY ? "SHIELDED HUNTER" : "SUPER HUMAN")), -1, global::Enums.StoreItemType.Upgradable, new string[] { "IconSuperMouse", "IconSuperMouse", "IconSuperMouse", "IconSuperMouse" }, new string[] { (Strings.Portugues ? (BOUNTY ? "AUMENTA A DURAÇÃO DOS\nCAÇADORES BLINDADOS PARA\n15 SEGUNDOS" : "AUMENTA A DURAÇÃO DOS\nSUPER HUMANOS PARA 15\nSEGUNDOS") : (BOUNTY ? "INCREASES THE DURATION OF THE\nSHIELDED HUNTER POWER TO\n15 SECONDS" : "INCREASES THE DURATION OF THE\nSUPER HUMAN POWER TO 15\nSECONDS")), (Strings.Portugues ? (BOUNTY ? "AUMENTA A DURAÇÃO DOS\nCAÇADORES BLINDADOS PARA\n25 SEGUNDOS" : "AUMENTA A DURAÇÃO DOS\nSUPER HUMANOS PARA 25\nSEGUNDOS") : (BOUNTY ? "INCREASES THE DURATION OF THE\nSHIELDED HUNTER POWER TO\n25 SECONDS" : "INCREASES THE DURATION OF THE\nSUPER HUMAN POWER TO 25\nSECONDS")), (Strings.Portugues ? (BOUNTY ? "AUMENTA A DURAÇÃO DOS\nCAÇADORES BLINDADOS PARA\n35 SEGUNDOS" : "AUMENTA A DURAÇÃO DOS\nSUPER HUMANOS PARA 35\nSEGUNDOS") : (BOUNTY ? "INCREASES THE DURATION OF THE\nSHIELDED HUNTER POWER TO\n35 SECONDS" : "INCREASES THE DURATION OF THE\nSUPER HUMAN POWER TO 35\nSECONDS")), "\nMAX\n" }, new int[] { 200, 1000, 3000 }, global::Enums.StoreItems.PowerSuperMouse));
        // Unlike the entry above, neither the name nor the texts depend on BOUNTY, only on
        // Strings.Portugues.
        storeItems.Add(new StoreItem((Strings.Portugues ? "FRENESI DE ZUMBIS" : "ZOMBIE FRENZY"), -1, global::Enums.StoreItemType.Upgradable, new string[] { "IconCatFrenzy", "IconCatFrenzy", "IconCatFrenzy", "IconCatFrenzy" }, new string[] { (Strings.Portugues ? "AUMENTA A DURAÇÃO DO\nFRENESI DE ZUMBIS PARA 15\nSEGUNDOS" : "INCREASES THE DURATION OF THE\nZOMBIE FRENZY POWER TO 15\nSECONDS"), (Strings.Portugues ? "AUMENTA A DURAÇÃO DO\nFRENESI DE ZUMBIS PARA 25\nSEGUNDOS" : "INCREASES THE DURATION OF THE\nZOMBIE FRENZY POWER TO 25\nSECONDS"), (Strings.Portugues ? "AUMENTA A DURAÇÃO DO\nFRENESI DE ZUMBIS PARA 35\nSEGUNDOS" : "INCREASES THE DURATION OF THE\nZOMBIE FRENZY POWER TO 35\nSECONDS"), "\nMAX\n" }, new int[] { 200, 1000, 3000 }, global::Enums.StoreItems.PowerCatFrenzy));
        // The three skip-mission entries differ only in their number. Their integer arrays are all
        // -1, and only the English descriptions add two line breaks.
        storeItems.Add(new StoreItem((Strings.Portugues ? "PULAR A MISSÃO 1" : "SKIP MISSION 1"), 1, global::Enums.StoreItemType.Consumable, new string[] { "IconSkipMission1", string.Empty, string.Empty, string.Empty }, new string[] { (Strings.Portugues ? "PULAR A MISSÃO 1" : "SKIP MISSION 1\n\n"), string.Empty, string.Empty, string.Empty }, new int[] { -1, -1, -1 }, global::Enums.StoreItems.SkipMission1));
        storeItems.Add(new StoreItem((Strings.Portugues ? "PULAR A MISSÃO 2" : "SKIP MISSION 2"), 1, global::Enums.StoreItemType.Consumable, new string[] { "IconSkipMission2", string.Empty, string.Empty, string.Empty }, new string[] { (Strings.Portugues ? "PULAR A MISSÃO 2" : "SKIP MISSION 2\n\n"), string.Empty, string.Empty, string.Empty }, new int[] { -1, -1, -1 }, global::Enums.StoreItems.SkipMission2));
        storeItems.Add(new StoreItem((Strings.Portugues ? "PULAR A MISSÃO 3" : "SKIP MISSION 3"), 1, global::Enums.StoreItemType.Consumable, new string[] { "IconSkipMission3", string.Empty, string.Empty, string.Empty }, new string[] { (Strings.Portugues ? "PULAR A MISSÃO 3" : "SKIP MISSION 3\n\n"), string.Empty, string.Empty, string.Empty }, new int[] { -1, -1, -1 }, global::Enums.StoreItems.SkipMission3));
    }
}
