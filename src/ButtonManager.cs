/*
 * Routes button presses and the Escape key to handlers that play click sounds, swap menu layers
 * through MainManager, load scenes through SceneManager and run store purchases. PressedButton
 * maps each ButtonType to a private handler, and several types share one handler. Update maps the
 * top camera layer to the same handlers when Escape is pressed. Most coin purchases follow one
 * path: find the item in ItemList, take the price for the current tier, halve it when the stored
 * missions level matches that item's promotion level, and call DecCoins. On success they write the
 * new state to StorageManager and refresh coin and item displays; on failure they usually show a
 * no-money popup that removes itself. Popups report back through the four public Funcao fields or
 * through callbacks given to MainManager, where the first yes/no callback is the decline action
 * and the second the confirm action.
 */
using static Enums;
using UnityEngine;
using System;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public partial class ButtonManager : MonoBehaviour
{

    /// <summary>
    /// Backing field for Instance; only Awake writes it, through the private setter.
    /// </summary>
    private static ButtonManager _instance;
    /// <summary>
    /// Run by ModalPopup_Cancel with no arguments, so it must be assigned before a popup can send
    /// ModalPopup_Cancel, or the invocation throws NullReferenceException.
    /// </summary>
    public Funcao actionCancel;
    /// <summary>
    /// Run by ModalPopup_No; the same rule applies: it must be assigned before that button can be
    /// pressed.
    /// </summary>
    public Funcao actionNo;
    /// <summary>
    /// Run by ModalPopup_Ok; it must be assigned before that button can be pressed.
    /// </summary>
    public Funcao actionOk;
    /// <summary>
    /// Run by ModalPopup_Yes; it must be assigned before that button can be pressed.
    /// </summary>
    public Funcao actionYes;

    /// <summary>
    /// Global access point for the handlers; the setter is private, so only Awake replaces the
    /// stored component.
    /// </summary>
    public static ButtonManager Instance
    {
        get { return _instance; }

        private set { _instance = value; }
    }

    /// <summary>
    /// Stores this component as Instance when it wakes, so the last ButtonManager to wake is the
    /// one returned. DontDestroyOnLoad keeps its GameObject alive across the scene changes made by
    /// SceneManager.GoToScene, so the same handlers and Escape mapping serve every scene.
    /// </summary>
    private void Awake()
    {
        Instance = this;
        DontDestroyOnLoad(this);
    }

    /// <summary>
    /// Single entry point for button presses: each ButtonType selects one handler. Settings_Back
    /// and Store_Back reuse Score_Back, the three Game Center buttons reuse MainMenu_GameCenter,
    /// the three Missions buttons reuse MainMenu_Missions, and the pause sound and music toggles
    /// reuse the settings toggles. A type with no case reaches default and throws, so a new
    /// ButtonType needs a case here even if it should do nothing.
    /// </summary>
    public void PressedButton(ButtonType type)
    {
        switch (type)
        {
            case ButtonType.InGame_Atomic:
                InGame_Atomic();
                break;

            case ButtonType.Score_Back:
                Score_Back();
                break;

            case ButtonType.StoreCoin_Back:
                StoreCoin_Back();
                break;

            case ButtonType.MessageBox_Ok:
                MessageBox_Ok();
                break;

            case ButtonType.Tutorial_Continue:
                Tutorial_Continue();
                break;

            case ButtonType.GoToScene:
                GoToScene();
                break;

            case ButtonType.MainMenu_HardcoreMode:
                MainMenu_HardcoreMode();
                break;

            case ButtonType.Store_ItemBetterLuck:
                Store_ItemBetterLuck();
                break;

            case ButtonType.Store_ItemExtraHeart:
                Store_ItemExtraHeart();
                break;

            case ButtonType.Store_ItemPackCoin1:
                Store_ItemPackCoin1();
                break;

            case ButtonType.Store_ItemPackCoin2:
                Store_ItemPackCoin2();
                break;

            case ButtonType.Store_ItemPackCoin3:
                Store_ItemPackCoin3();
                break;

            case ButtonType.Store_ItemPackCoin4:
                Store_ItemPackCoin4();
                break;

            case ButtonType.Store_ItemFreeCoins:
                Store_ItemFreeCoins();
                break;

            case ButtonType.Store_ItemPackCoin:
                Store_ItemPackCoin();
                break;

            case ButtonType.Store_ItemCoinValue:
                Store_ItemCoinValue();
                break;

            case ButtonType.Store_ItemSurvivalMode:
                Store_ItemSurvivalMode();
                break;

            case ButtonType.Store_ItemPowerGoldenCat:
                Store_ItemPowerGoldenCat();
                break;

            case ButtonType.Store_ItemPowerSuperMouse:
                Store_ItemPowerSuperMouse();
                break;

            case ButtonType.Store_ItemPowerCatFrenzy:
                Store_ItemPowerCatFrenzy();
                break;

            case ButtonType.Menu:
                Menu();
                break;

            case ButtonType.ModalPopup_Cancel:
                ModalPopup_Cancel();
                break;

            case ButtonType.ModalPopup_No:
                ModalPopup_No();
                break;

            case ButtonType.ModalPopup_Ok:
                ModalPopup_Ok();
                break;

            case ButtonType.ModalPopup_Yes:
                ModalPopup_Yes();
                break;

            case ButtonType.InGame_Pause:
                InGame_Pause();
                break;

            case ButtonType.MainMenu_Play:
                MainMenu_Play();
                break;

            case ButtonType.Pause_Quit:
                Pause_Quit();
                break;

            case ButtonType.Ranking:
                Ranking();
                break;

            case ButtonType.ResetTutorial:
                ResetTutorial();
                break;

            case ButtonType.GameOver_PlayAgain:
                GameOver_PlayAgain();
                break;

            case ButtonType.SecondChance_Buy:
                SecondChance_Buy();
                break;

            case ButtonType.GameOver_Settings:
                GameOver_Settings();
                break;

            case ButtonType.Skip:
                Skip();
                break;

            case ButtonType.Settings_Music:
                Settings_Music();
                break;

            case ButtonType.GameOver_Store:
                GameOver_Store();
                break;

            case ButtonType.StoreItem:
                this.StoreItem();
                break;

            case ButtonType.Test:
                Test();
                break;

            case ButtonType.Twitter:
                Twitter();
                break;

            // The main menu settings button shares the game-over settings handler, which plays a
            // click and adds the Settings layer.
            case ButtonType.MainMenu_Settings:
                GameOver_Settings();
                break;

            case ButtonType.MainMenu_Store:
                MainMenu_Store();
                break;

            case ButtonType.Pause_Resume:
                Pause_Resume();
                break;

            case ButtonType.SecondChance_Quit:
                SecondChance_Quit();
                break;

            // Settings and store share the scores back handler, which picks the destination from
            // the loaded scene name.
            case ButtonType.Settings_Back:
                Score_Back();
                break;

            case ButtonType.Store_Back:
                Score_Back();
                break;

            case ButtonType.Score_ThisWeek:
                Score_ThisWeek();
                break;

            case ButtonType.Score_AllTime:
                Score_AllTime();
                break;

            case ButtonType.NewHighScore_Skip:
                NewHighScore_Skip();
                break;

            case ButtonType.FriendPassed_Skip:
                FriendPassed_Skip();
                break;

            case ButtonType.HardcoreMode_Skip:
                HardcoreMode_Skip();
                break;

            case ButtonType.HardcoreMode_Buy:
                HardcoreMode_Buy();
                break;

            case ButtonType.ChallengeCompleted_Skip:
                ChallengeCompleted_Skip();
                break;

            case ButtonType.Challenge_Skip:
                Challenge_Skip();
                break;

            case ButtonType.Settings_ResetTutorial:
                Settings_ResetTutorial();
                break;

            case ButtonType.Store_ItemDoubleCoins:
                Store_ItemDoubleCoins();
                break;

            case ButtonType.Pause_Settings:
                break;

            case ButtonType.Pause_Restart:
                Pause_Restart();
                break;

            case ButtonType.GameOver_MainMenu:
                GameOver_MainMenu();
                break;

            case ButtonType.MainMenu_KidMode:
                MainMenu_KidMode();
                break;

            case ButtonType.Store_ItemSecondChance:
                Store_ItemSecondChance();
                break;

            case ButtonType.Settings_Sound:
                Settings_Sound();
                break;

            case ButtonType.Store_ItemAtomic:
                Store_ItemAtomic();
                break;

            case ButtonType.MainMenu_GameCenter:
                MainMenu_GameCenter();
                break;

            // Game Center buttons on the game-over and settings screens go through the same
            // achievements path as the main menu.
            case ButtonType.GameOver_GameCenter:
                MainMenu_GameCenter();
                break;

            case ButtonType.Intro_Skip:
                Intro_Skip();
                break;

            case ButtonType.InGame_AtomicTutorial:
                InGame_AtomicTutorial();
                break;

            case ButtonType.HardcoreMode_BuyCoin:
                HardcoreMode_BuyCoin();
                break;

            case ButtonType.HardcoreMode_BuySkill:
                HardcoreMode_BuySkill();
                break;

            case ButtonType.Pause_SoundEffects:
                Settings_Sound();
                break;

            case ButtonType.Pause_Music:
                Settings_Music();
                break;

            case ButtonType.Settings_GameCenter:
                MainMenu_GameCenter();
                break;

            case ButtonType.Settings_Credits:
                Settings_Credits();
                break;

            case ButtonType.Credits_Back:
                Credits_Back();
                break;

            case ButtonType.InGame_Cannon:
                InGame_Cannon();
                break;

            case ButtonType.Store_ItemSword:
                Store_ItemSword();
                break;

            case ButtonType.Store_ItemBomb:
                break;

            case ButtonType.Store_ItemCannon:
                Store_ItemCannon();
                break;

            case ButtonType.MainMenu_Missions:
                MainMenu_Missions();
                break;

            case ButtonType.Mission_Close:
                Mission_Close();
                break;

            case ButtonType.Mission_Skip1:
                Mission_Skip1();
                break;

            case ButtonType.Mission_Skip2:
                Mission_Skip2();
                break;

            case ButtonType.Mission_Skip3:
                Mission_Skip3();
                break;

            // Missions buttons on game-over and pause stack the same mission layer as the main
            // menu, so Mission_Close returns to whichever screen opened it.
            case ButtonType.GameOver_Missions:
                MainMenu_Missions();
                break;

            case ButtonType.Pause_Missions:
                MainMenu_Missions();
                break;

            case ButtonType.InGame_CannonTutorial:
                InGame_CannonTutorial();
                break;

            case ButtonType.Store_RestorePurchases:
                Store_RestorePurchases();
                break;

            case ButtonType.GameOver_ArmoredGuy:
                GameOver_ArmoredGuy();
                break;

            case ButtonType.GameOver_PumpkinZombie:
                GameOver_PumpkinZombie();
                break;

            case ButtonType.GameOver_ActivateArmor:
                break;

            case ButtonType.Store_ArmoredGuy:
                Store_ArmoredGuy();
                break;

            // ButtonType values with no case raise an exception at the click.
            default:
                throw new Exception("!!! ERRO !!! ButtonManager - Botão não implementado");
        }
    }

    #region AUXILIARS

    /// <summary>
    /// Shop entry for the armored character: Store_ItemPackCoin plays the click and replaces the
    /// top layer with the coin-only store. The method then records the shop origin in
    /// ArmoredGuyCoinShopCurrenState on the analytics manager. StoreCoin_Back later resets that
    /// shared state to None.
    /// </summary>
    public void Store_ArmoredGuy()
    {
        Store_ItemPackCoin();

        VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.TouchedShopArmoredGuy);
        VelderixFlurryManager.Instance.ArmoredGuyCoinShopCurrenState =
                    VelderixFlurryManager.ArmoredGuyCoinShopState.ClickedShopArmoredGuy;
            
    }

    /// <summary>
    /// Game-over button for the armored character. Constantes.BOUNTY decides which unlock flag
    /// counts. Because &amp;&amp; binds tighter than ||, the test reads (not BOUNTY and armored
    /// unlocked) or (BOUNTY and naked unlocked). When unlocked, the character's outfit changes;
    /// otherwise the player goes to the coin store and the analytics path is tagged.
    /// </summary>
    public void GameOver_ArmoredGuy()
    {
        if (!Constantes.BOUNTY && StorageManager.Instance.CachedArmoredGuyUnlocked ||
            Constantes.BOUNTY && StorageManager.Instance.CachedNakedGuyUnlocked)
        {
            SoundPlayer.Instance.PlaySound(SoundEffects.Click);
            // Needs an active scene object named exactly ArmoredGuy that carries
            // ArmoredGuyBehaviour; GameObject.Find returns null when no active object has that
            // name.
            var armoredGuy = GameObject.Find("ArmoredGuy");
            var armoredGuyBehaviour = armoredGuy.GetComponent<ArmoredGuyBehaviour>();
            armoredGuyBehaviour.ChangeClothes();
        }

        else
        {
            SoundPlayer.Instance.PlaySound(SoundEffects.Click);
            // Replaces the game-over layer with the coin-only store instead of stacking the store
            // on top of it.
            MainManager.Instance.RemoveTopLayer();
            MainManager.Instance.AddLayer(Enums.Layer.StoreOnlyCoins);

            VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.TouchedGameOverArmoredGuy);
            // Writes the same shared state field as Store_ArmoredGuy, with a game-over origin
            // value; StoreCoin_Back clears it to None.
            VelderixFlurryManager.Instance.ArmoredGuyCoinShopCurrenState =
                VelderixFlurryManager.ArmoredGuyCoinShopState.ClickedGameOverArmoredGuy;
            
        }
    }

    /// <summary>
    /// Same flow as GameOver_ArmoredGuy for the pumpkin character, but it checks one unlock flag
    /// whatever BOUNTY holds. The scene object it looks up is named Zombie.
    /// </summary>
    public void GameOver_PumpkinZombie()
    {
        if (StorageManager.Instance.CachedPumpkinZombieUnlocked)
        {
            SoundPlayer.Instance.PlaySound(SoundEffects.Click);
            var pumpkinZombie = GameObject.Find("Zombie");
            var pumpkinZombieBehaviour = pumpkinZombie.GetComponent<PumpkinZombieBehaviour>();
            pumpkinZombieBehaviour.ChangeClothes();
        }

        else
        {
            SoundPlayer.Instance.PlaySound(SoundEffects.Click);
            MainManager.Instance.RemoveTopLayer();
            MainManager.Instance.AddLayer(Enums.Layer.StoreOnlyCoins);

            VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.TouchedGameOverPumpkinZombie);
            // Records its origin in the field named for the armored character, so both game-over
            // character buttons share one tracked state.
            VelderixFlurryManager.Instance.ArmoredGuyCoinShopCurrenState =
                VelderixFlurryManager.ArmoredGuyCoinShopState.ClickedGameOverPumpkinZombie;
        }
    }


    /// <summary>
    /// Adds an informational popup whose cancel button removes it, then asks PurchaseManager to
    /// restore purchases; the popup is on screen before the restore call starts.
    /// </summary>
    private void Store_RestorePurchases()
    {
        SoundPlayer.Instance.PlaySound(SoundEffects.Click);
        MainManager.Instance.AddModalPopupWithCancel(MainManager.Instance.RemoveTopLayer,
                                                     Strings.MESSAGE_RESTORE_PURCHASES,
                                                     true);
        PurchaseManager.Instance.RestorePurchases();
    }

    /// <summary>
    /// Spawns the cannon-and-counter prefab from Resources at the position stored in the prefab,
    /// unlike InGame_Cannon, which moves it. Stores 0 as the cannon tutorial state.
    /// </summary>
    private void InGame_CannonTutorial()
    {
        var instance =
            (GameObject) Instantiate(Resources.Load(Strings.ObjectNames.CANNON_AND_COUNTER));
        StorageManager.Instance.SetTutorialCannonState(0);
    }


    /// <summary>
    /// Closes the mission layer by popping the top layer; Escape on the mission camera takes the
    /// same path.
    /// </summary>
    private void Mission_Close()
    {
        MainManager.Instance.RemoveTopLayer();
    }

    /// <summary>
    /// Buys completion of the first mission of the current missions level. There are three missions
    /// per level, so the index is level*3: level 2 gives index 6, and its siblings use 7 and 8. The
    /// in-memory progress and the stored progress must both be below the mission's Total; if either
    /// has reached it, the already-done popup appears and no coins are charged.
    /// </summary>
    private void Mission_Skip1()
    {
        SoundPlayer.Instance.PlaySound(SoundEffects.Click);
        var missionManager = MissionManager.Instance;
        var storage = StorageManager.Instance;
        var missionFirst = storage.GetMissionsLevel() * 3;

        // GetMissionsState returns text, and int.Parse throws FormatException when that text is
        // not a whole number, so stored mission states must stay numeric.
        if (missionManager.missionsStatus[missionFirst] < MissionManager.MISSIONS[missionFirst].Total
            && int.Parse(storage.GetMissionsState(missionFirst)) < MissionManager.MISSIONS[missionFirst].Total)
        {
            // The mission Price is charged only when DecCoins returns true. Progress is set to
            // Total before CompleteMission runs, so missionsStatus already matches a finished
            // mission.
            if (CurrencyManager.Instance.DecCoins(MissionManager.MISSIONS[missionFirst].Price))
            {
                VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.BuySkipMission1);
                missionManager.missionsStatus[missionFirst] = MissionManager.MISSIONS[missionFirst].Total;
                missionManager.CompleteMission(missionFirst);
                // Refreshes every coin counter and store item display, so the new balance shows at
                // once.
                UpdateCoinsInGUI();
                UpdateItem();
            }
            else
            {
                // The no-money popup's cancel action removes only the popup and leaves the mission
                // layer underneath.
                MainManager.Instance.AddModalPopupWithCancel(CancelPurchase,
                                                             Strings.DescriptionStoreItens.DESCRIPTION_NO_MONEY);
            }
        }
        else
        {
            // The yes button of the already-done popup removes the popup through RemoveTopLayer.
            MainManager.Instance.AddModalPopupWithYes(MainManager.Instance.RemoveTopLayer,
                                                      Strings.MISSION_ALREADY_DONE);
        }
    }

    /// <summary>
    /// Second-mission variant with index level*3 + 1 (level 0 gives 1); it otherwise matches
    /// Mission_Skip1, including the two progress checks and the charge.
    /// </summary>
    private void Mission_Skip2()
    {
        SoundPlayer.Instance.PlaySound(SoundEffects.Click);
        var missionManager = MissionManager.Instance;
        var storage = StorageManager.Instance;
        var missionSecond = storage.GetMissionsLevel() * 3 + 1;

        if (missionManager.missionsStatus[missionSecond] < MissionManager.MISSIONS[missionSecond].Total
            && int.Parse(storage.GetMissionsState(missionSecond)) < MissionManager.MISSIONS[missionSecond].Total)
        {
            if (CurrencyManager.Instance.DecCoins(MissionManager.MISSIONS[missionSecond].Price))
            {
                VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.BuySkipMission2);

                missionManager.missionsStatus[missionSecond] = MissionManager.MISSIONS[missionSecond].Total;
                missionManager.CompleteMission(missionSecond);
                UpdateCoinsInGUI();
                UpdateItem();
            }
            else
            {
                MainManager.Instance.AddModalPopupWithCancel(CancelPurchase,
                                                             Strings.DescriptionStoreItens.DESCRIPTION_NO_MONEY);
            }
        }
        else
        {
            MainManager.Instance.AddModalPopupWithYes(MainManager.Instance.RemoveTopLayer,
                                                      Strings.MISSION_ALREADY_DONE);
        }
    }

    /// <summary>
    /// Third-mission variant with index level*3 + 2 (level 4 gives 14); it otherwise matches
    /// Mission_Skip1.
    /// </summary>
    private void Mission_Skip3()
    {
        SoundPlayer.Instance.PlaySound(SoundEffects.Click);
        var missionManager = MissionManager.Instance;
        var storage = StorageManager.Instance;
        var missionThird = storage.GetMissionsLevel() * 3 + 2;

        if (missionManager.missionsStatus[missionThird] < MissionManager.MISSIONS[missionThird].Total
            && int.Parse(storage.GetMissionsState(missionThird)) < MissionManager.MISSIONS[missionThird].Total)
        {
            if (CurrencyManager.Instance.DecCoins(MissionManager.MISSIONS[missionThird].Price))
            {
                VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.BuySkipMission3);
                missionManager.missionsStatus[missionThird] = MissionManager.MISSIONS[missionThird].Total;
                missionManager.CompleteMission(missionThird);
                UpdateCoinsInGUI();
                UpdateItem();
            }
            else
            {
                MainManager.Instance.AddModalPopupWithCancel(CancelPurchase,
                                                             Strings.DescriptionStoreItens.DESCRIPTION_NO_MONEY);
            }
        }
        else
        {
            MainManager.Instance.AddModalPopupWithYes(MainManager.Instance.RemoveTopLayer,
                                                      Strings.MISSION_ALREADY_DONE);
        }
    }
    #endregion

    #region STORE

    /// <summary>
    /// Stacks the mission layer without removing the current one, so Mission_Close pops back to the
    /// menu, pause or game-over screen beneath.
    /// </summary>
    private void MainMenu_Missions()
    {
        MainManager.Instance.AddLayer(Enums.Layer.Mission);
    }

    /// <summary>
    /// Sword upgrades run through tiers 0 to 3. The price is the Sword item's TextPrice at the
    /// current tier, so tier 1 charges TextPrice[1] and moves to tier 2. At tier 3 no coins are
    /// taken and the max-upgrade popup appears.
    /// </summary>
    private void Store_ItemSword()
    {
        // Held in a delegate because both the purchase branch and the max-upgrade branch advance
        // the Buy1Weapon mission.
        Action updateWeaponMission = delegate() { MissionManager.Instance.UpdateMission(Missions.Buy1Weapon); };

        if (StorageManager.Instance.GetWeaponSwordState() < 3)
        {
            // List.Find returns the first entry whose Item is Sword; that entry's TextPrice needs
            // one price for each tier below 3.
            var priceUpgrade = ItemList.Instance.storeItems.Find(item => item.Item == StoreItems.Sword).TextPrice[
                StorageManager.Instance.GetWeaponSwordState()];

            // Half price while the missions level equals the sword promotion level; a price of 300
            // becomes 150.
            if (StorageManager.Instance.GetMissionsLevel() == Constantes.LevelPromotion.SWORD)
            {
                priceUpgrade = priceUpgrade / 2;
            }

            if (CurrencyManager.Instance.DecCoins(priceUpgrade))
            {
                VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.BuySword);
                updateWeaponMission();
                // The tier goes up by one only after DecCoins succeeds, so a failed charge leaves
                // the stored tier unchanged.
                StorageManager.Instance.SetWeaponSwordState(StorageManager.Instance.GetWeaponSwordState() + 1);
                UpdateCoinsInGUI();
                UpdateItem();
            }
            else
            {
                MainManager.Instance.AddModalPopupWithCancel(CancelPurchase,
                                                             Strings.DescriptionStoreItens.DESCRIPTION_NO_MONEY);
            }
        }
        else
        {
            // At the top tier the weapon mission still advances before the max-upgrade popup is
            // shown.
            updateWeaponMission();
            MainManager.Instance.AddModalPopupWithCancel(CancelPurchase,
                                                         Strings.DescriptionStoreItens.DESCRIPTION_MAX_UPGRADE);
        }
    }

    /// <summary>
    /// Each cannon purchase adds TextPack cannons at TextPrice[0]. The cap compares the count
    /// before the purchase with 10, so a stock of 9 can still buy, and with a pack of 3 it reaches
    /// 12.
    /// </summary>
    private void Store_ItemCannon()
    {
        if (StorageManager.Instance.GetAmountCannon() < 10)
        {
            var cannon = ItemList.Instance.storeItems.Find(item => item.Item == StoreItems.Cannon);

            var priceCannon = cannon.TextPrice[0];

            // Promotion halving: a price of 80 costs 40 while the missions level equals the cannon
            // promotion level.
            if (StorageManager.Instance.GetMissionsLevel() == Constantes.LevelPromotion.CANNON)
            {
                priceCannon = priceCannon / 2;
            }

            if (CurrencyManager.Instance.DecCoins(priceCannon))
            {
                VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.BuyCannon);
                StorageManager.Instance.SetAmountCannon(StorageManager.Instance.GetAmountCannon() +
                                                        cannon.TextPack);
                UpdateCoinsInGUI();
                UpdateItem();
            }
            else
            {
                MainManager.Instance.AddModalPopupWithCancel(CancelPurchase,
                                                             Strings.DescriptionStoreItens.DESCRIPTION_NO_MONEY);
            }
        }
        else
        {
            MainManager.Instance.AddModalPopupWithCancel(CancelPurchase,
                                                         Strings.DescriptionStoreItens.DESCRIPTION_10_CANNON);
        }
    }

    /// <summary>
    /// Spawns the cannon-and-counter prefab and places it at world position x 0, y 1.22, z 4. Like
    /// the tutorial variant, it stores 0 as the cannon tutorial state.
    /// </summary>
    private void InGame_Cannon()
    {
        var instance =
            (GameObject) Instantiate(Resources.Load(Strings.ObjectNames.CANNON_AND_COUNTER));
        instance.transform.position = new Vector3(0, 1.22f, 4);
        StorageManager.Instance.SetTutorialCannonState(0);
    }

    /// <summary>
    /// Dynamite use: logs the use to analytics and to TrackingSystem. It then destroys each Gato,
    /// Missil, MissileGuided and ZigZag in the scene whose local y is above LIMIT_Y_DOWN_ATOMIC and
    /// whose local z is below 99, passing MouseDownAction.Atomic to Destruir as the cause.
    /// </summary>
    private void InGame_Atomic()
    {
        VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.UsedDinamite);
        TrackingSystem.Instance.TriggerEvent("UseAtomic");

        // FindSceneObjectsOfType returns an Object array, and the foreach casts each entry to
        // Gato.
        var list = FindSceneObjectsOfType(typeof (Gato));

        foreach (Gato item in list)
        {
            // The test is strictly greater, so an object exactly at the limit line is not
            // destroyed.
            if (item.transform.localPosition.y > Constantes.LIMIT_Y_DOWN_ATOMIC)
            {
                if (item.transform.localPosition.z < 99)
                {
                    item.Destruir(MouseDownAction.Atomic);
                }
            }
        }

        var list2 = FindSceneObjectsOfType(typeof (Missil));

        foreach (Missil item in list2)
        {
            if (item.transform.localPosition.y > Constantes.LIMIT_Y_DOWN_ATOMIC)
            {
                if (item.transform.localPosition.z < 99)
                {
                    item.Destruir(MouseDownAction.Atomic);
                }
            }
        }

        var list3 = FindSceneObjectsOfType(typeof (MissileGuided));

        foreach (MissileGuided item in list3)
        {
            if (item.transform.localPosition.y > Constantes.LIMIT_Y_DOWN_ATOMIC)
            {
                if (item.transform.localPosition.z < 99)
                {
                    item.Destruir(MouseDownAction.Atomic);
                }
            }
        }

        var list4 = FindSceneObjectsOfType(typeof (ZigZag));

        foreach (ZigZag item in list4)
        {
            if (item.transform.localPosition.y > Constantes.LIMIT_Y_DOWN_ATOMIC)
            {
                if (item.transform.localPosition.z < 99)
                {
                    item.Destruir(MouseDownAction.Atomic);
                }
            }
        }

        // Stores 0 as the dynamite tutorial state after each use, as InGame_AtomicTutorial does.
        StorageManager.Instance.SetTutorialDynamiteState(0);
    }

    /// <summary>
    /// Shared back handler for scores, settings and store, chosen by the loaded scene name. In
    /// MainMenu it adds the main menu layer. In GameOver it swaps the top layer for the game-over
    /// layer, and in Game it swaps the top layer for the pause layer. In any other scene only the
    /// click plays.
    /// </summary>
    private void Score_Back()
    {
        SoundPlayer.Instance.PlaySound(SoundEffects.Click);

        if (Application.loadedLevelName == Enums.Scene.MainMenu.ToString())
        {
            // In the main menu no RemoveTopLayer call comes before adding the layer, unlike the
            // GameOver and Game branches.
            MainManager.Instance.AddLayer(Enums.Layer.MainMenu);
        }
        else
        {
            if (Application.loadedLevelName == Enums.Scene.GameOver.ToString())
            {
                MainManager.Instance.RemoveTopLayer();
                // A first-time flag of 1 gives AddGameOverLayer(false) and any other value gives
                // true; NewHighScore_Skip uses the same mapping.
                if (StorageManager.Instance.GetFirstTimePlayed() == 1)
                {
                    MainManager.Instance.AddGameOverLayer(false);
                }

                else
                {
                    MainManager.Instance.AddGameOverLayer(true);
                }
            }
            else
                if (Application.loadedLevelName == Enums.Scene.Game.ToString())
                {
                    MainManager.Instance.RemoveTopLayer();
                    MainManager.Instance.AddLayer(Enums.Layer.Pause);
                }
        }
    }

    /// <summary>
    /// Leaves the coin-only store for the full store and resets the shared analytics state to None,
    /// ending the path set by the armored and pumpkin buttons.
    /// </summary>
    private void StoreCoin_Back()
    {
        SoundPlayer.Instance.PlaySound(SoundEffects.Click);
        MainManager.Instance.AddStore(true);

        VelderixFlurryManager.Instance.ArmoredGuyCoinShopCurrenState =
            VelderixFlurryManager.ArmoredGuyCoinShopState.None;
    }

    /// <summary>
    /// Closes a message box and clears IsPaused, so a box shown during a game also lets play
    /// continue.
    /// </summary>
    private void MessageBox_Ok()
    {
        SoundPlayer.Instance.PlaySound(SoundEffects.Click);
        MainManager.Instance.RemoveTopLayer();
        SceneProperties.Instance.IsPaused = false;
    }


    /// <summary>
    /// Removes the tutorial animation layer first, then clears WaveManager's waitingTutorialAnim
    /// flag; Escape on any tutorial animation camera lands here as well.
    /// </summary>
    private void Tutorial_Continue()
    {
        MainManager.Instance.RemoveTopLayer();

        WaveManager.Instance.waitingTutorialAnim = false;
    }

    private void GoToScene()
    {
    }

    /// <summary>
    /// A hardcore state of 0 means not yet unlocked: the buy layer is shown and the hardcore
    /// mission advances. Any other value sets the shared Util.gameType to Hardcore, which
    /// Settings_Music later reads, and loads the Game scene.
    /// </summary>
    private void MainMenu_HardcoreMode()
    {
        SoundPlayer.Instance.PlaySound(SoundEffects.Click);

        if (StorageManager.Instance.GetHardcoreModeState() == 0)
        {
            VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.ShowHardcoreLayer);
            MainManager.Instance.AddLayer(Enums.Layer.BuyHardcoreMode);
            MissionManager.Instance.UpdateHardcoreModeMission();
        }
        else
        {
            Util.gameType = GameType.Hardcore;
            SceneManager.Instance.GoToScene(Scene.Game);
        }
    }

    /// <summary>
    /// Better-luck charms have no stock cap: each purchase adds TextPack and advances both the
    /// buy-one and the buy-three missions, so one purchase counts toward each. Either of two
    /// promotion levels halves the price.
    /// </summary>
    private void Store_ItemBetterLuck()
    {
        var betterLuckItem = ItemList.Instance.storeItems.Find(item => item.Item == StoreItems.BetterLuck);

        var price = betterLuckItem.TextPrice[0];

        if (StorageManager.Instance.GetMissionsLevel() == Constantes.LevelPromotion.LUCKY_CHARM_1 ||
            StorageManager.Instance.GetMissionsLevel() == Constantes.LevelPromotion.LUCKY_CHARM_2)
        {
            price = price/2;
        }

        if (CurrencyManager.Instance.DecCoins(price))
        {
            VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.BuyBetterLuck);

            var missionManager = MissionManager.Instance;
            missionManager.UpdateMission(Missions.Buy1Lucky);
            missionManager.UpdateMission(Missions.Buy3Lucky);

            StorageManager.Instance.SetAmountBetterLuck(StorageManager.Instance.GetAmountBetterLuck() +
                                                        betterLuckItem.TextPack);
            UpdateCoinsInGUI();
            UpdateItem();
        }
        else
        {
            MainManager.Instance.AddModalPopupWithCancel(CancelPurchase,
                                                         Strings.DescriptionStoreItens.DESCRIPTION_NO_MONEY);
        }
    }

    /// <summary>
    /// One-time purchase: an extra-heart state of 0 allows buying and becomes 1. A state of 1 or
    /// more shows the already-bought popup, whose button removes it through CancelPurchase.
    /// </summary>
    private void Store_ItemExtraHeart()
    {
        if (StorageManager.Instance.GetExtraHeartState() < 1)
        {
            var extraHeart = ItemList.Instance.storeItems.Find(item => item.Item == StoreItems.ExtraHeart);

            var priceHeart = extraHeart.TextPrice[0];

            if (StorageManager.Instance.GetMissionsLevel() == Constantes.LevelPromotion.EXTRA_HEART)
            {
                priceHeart = priceHeart/2;
            }

            if (CurrencyManager.Instance.DecCoins(priceHeart))
            {
                VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.BuyExtraHeart);
                StorageManager.Instance.SetExtraHeartState(1);
                UpdateCoinsInGUI();
                UpdateItem();
            }
            else
            {
                MainManager.Instance.AddModalPopupWithCancel(CancelPurchase,
                                                             Strings.DescriptionStoreItens.DESCRIPTION_NO_MONEY);
            }
        }
        else
        {
            MainManager.Instance.AddModalPopupWithYes(CancelPurchase, Strings.AfterPurchased.ALREADY_BOUGHT);
        }
    }

    /// <summary>
    /// Real-money coin pack 1, which requires FacebookLoginChecker.Online. The product id is one of
    /// two strings chosen by Constantes.BOUNTY and goes to PurchaseManager, which carries out the
    /// purchase. Offline, a popup that removes itself is shown instead.
    /// </summary>
    private void Store_ItemPackCoin1()
    {
        SoundPlayer.Instance.PlaySound(SoundEffects.Click);
        if (FacebookLoginChecker.Online)
        {
            VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.ClickStoreCoinPack1);

            PurchaseManager.Instance.PurchaseProduct(Constantes.BOUNTY ? "BHCoinPack1" : "ZSCoinPack1");
        }
        else
        {
            MainManager.Instance.AddModalPopupWithYes(MainManager.Instance.RemoveTopLayer,
                                                      Strings.MESSAGE_USER_OFFLINE);
        }
    }

    /// <summary>
    /// Coin pack 2, the same flow as pack 1 with its own product ids and analytics event.
    /// </summary>
    private void Store_ItemPackCoin2()
    {
        SoundPlayer.Instance.PlaySound(SoundEffects.Click);

        if (FacebookLoginChecker.Online)
        {
            VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.ClickStoreCoinPack2);
            PurchaseManager.Instance.PurchaseProduct(Constantes.BOUNTY ? "BHCoinPack2" : "ZSCoinPack2");
        }
        else
        {
            MainManager.Instance.AddModalPopupWithYes(MainManager.Instance.RemoveTopLayer,
                                                      Strings.MESSAGE_USER_OFFLINE);
        }
    }

    /// <summary>
    /// Coin pack 3, the same flow as pack 1 with its own product ids and analytics event.
    /// </summary>
    private void Store_ItemPackCoin3()
    {
        SoundPlayer.Instance.PlaySound(SoundEffects.Click);
        if (FacebookLoginChecker.Online)
        {
            VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.ClickStoreCoinPack3);

            PurchaseManager.Instance.PurchaseProduct(Constantes.BOUNTY ? "BHCoinPack3" : "ZSCoinPack3");
        }
        else
        {
            MainManager.Instance.AddModalPopupWithYes(MainManager.Instance.RemoveTopLayer,
                                                      Strings.MESSAGE_USER_OFFLINE);
        }
    }

    /// <summary>
    /// Coin pack 4, the same flow as pack 1 with its own product ids and analytics event.
    /// </summary>
    private void Store_ItemPackCoin4()
    {
        SoundPlayer.Instance.PlaySound(SoundEffects.Click);
        if (FacebookLoginChecker.Online)
        {
            VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.ClickStoreCoinPack4);

            PurchaseManager.Instance.PurchaseProduct(Constantes.BOUNTY ? "BHCoinPack4" : "ZSCoinPack4");
        }
        else
        {
            MainManager.Instance.AddModalPopupWithYes(MainManager.Instance.RemoveTopLayer,
                                                      Strings.MESSAGE_USER_OFFLINE);
        }
    }

    /// <summary>
    /// Adds 1000 coins through CurrencyManager and refreshes every coin counter.
    /// </summary>
    private void Store_ItemFreeCoins()
    {
        SoundPlayer.Instance.PlaySound(SoundEffects.Click);

        CurrencyManager.Instance.AddCoins(1000);

        UpdateCoinsInGUI();
    }

    /// <summary>
    /// Opens the coin-only store in place of the current top layer; Store_ArmoredGuy also enters
    /// the coin store through here.
    /// </summary>
    private void Store_ItemPackCoin()
    {
        SoundPlayer.Instance.PlaySound(SoundEffects.Click);

        MainManager.Instance.RemoveTopLayer();
        MainManager.Instance.AddLayer(Enums.Layer.StoreOnlyCoins);
    }

    /// <summary>
    /// Coin value upgrade with tiers 0 to 3, priced from TextPrice at the current tier and halved
    /// at the coin-value promotion level. At tier 3 the max-upgrade popup's yes button removes the
    /// popup directly.
    /// </summary>
    private void Store_ItemCoinValue()
    {
        var mManager = MainManager.Instance;
        var strManager = StorageManager.Instance;

        if (strManager.GetCoinTypeState() < 3)
        {
            var coinPrice =
                ItemList.Instance.storeItems.Find(item => item.Item == StoreItems.CoinValue).TextPrice[
                    strManager.GetCoinTypeState()];

            if (StorageManager.Instance.GetMissionsLevel() == Constantes.LevelPromotion.COIN_VALUE)
            {
                coinPrice = coinPrice/2;
            }

            if (CurrencyManager.Instance.DecCoins(coinPrice))
            {
                VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.BuyCoinValue);
                strManager.SetCoinTypeState(strManager.GetCoinTypeState() + 1);
                UpdateCoinsInGUI();
                UpdateItem();
            }
            else
            {
                mManager.AddModalPopupWithCancel(
                    CancelPurchase, Strings.DescriptionStoreItens.DESCRIPTION_NO_MONEY);
            }
        }
        else
        {
            mManager.AddModalPopupWithYes(
                mManager.RemoveTopLayer, Strings.DescriptionStoreItens.DESCRIPTION_MAX_UPGRADE);
        }
    }

    /// <summary>
    /// One-time unlock, like the extra heart: a survival state of 0 can buy and becomes 1, and
    /// later presses show the already-bought popup.
    /// </summary>
    private void Store_ItemSurvivalMode()
    {
        if (StorageManager.Instance.GetSurvivalState() < 1)
        {
            var survivalMode = ItemList.Instance.storeItems.Find(item => item.Item == StoreItems.SurvivalMode);
            var priceSurvivalMode = survivalMode.TextPrice[0];

            if (StorageManager.Instance.GetMissionsLevel() == Constantes.LevelPromotion.SURVIVAL_MODE)
            {
                priceSurvivalMode = priceSurvivalMode / 2;
            }

            if (CurrencyManager.Instance.DecCoins(priceSurvivalMode))

            {
                VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.BuySurvivalMode);
                StorageManager.Instance.SetSurvivalState(1);
                UpdateCoinsInGUI();
                UpdateItem();
            }
            else
            {
                MainManager.Instance.AddModalPopupWithCancel(CancelPurchase,
                                                             Strings.DescriptionStoreItens.DESCRIPTION_NO_MONEY);
            }
        }
        else
        {
            MainManager.Instance.AddModalPopupWithYes(CancelPurchase, Strings.AfterPurchased.ALREADY_BOUGHT);
        }
    }

    /// <summary>
    /// Golden-cat power upgrade with tiers 0 to 3, priced by the current tier. At tier 2 it charges
    /// TextPrice[2], halved at the golden-zombie promotion level, and moves to 3. After that,
    /// presses show the max-upgrade popup.
    /// </summary>
    private void Store_ItemPowerGoldenCat()
    {
        var mManager = MainManager.Instance;
        var strManager = StorageManager.Instance;

        if (strManager.GetPowerGoldenCatState() < 3)
        {
            var priceGoldenCat =
                ItemList.Instance.storeItems.Find(item => item.Item == StoreItems.PowerGoldenCat).TextPrice[
                    strManager.GetPowerGoldenCatState()];

            if (StorageManager.Instance.GetMissionsLevel() == Constantes.LevelPromotion.GOLDEN_ZOMBIE)
            {
                priceGoldenCat = priceGoldenCat/2;
            }

            if (CurrencyManager.Instance.DecCoins(priceGoldenCat))
            {
                VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.BuyGoldenCat);
                strManager.SetPowerGoldenCatState(strManager.GetPowerGoldenCatState() + 1);
                UpdateCoinsInGUI();
                UpdateItem();
                // Sends the power's own tracking event and then UpgradeAllPowers, which all three
                // power upgrades send.
                TrackingSystem.Instance.TriggerEvent("UpgradeGoldenCat");
                TrackingSystem.Instance.TriggerEvent("UpgradeAllPowers");
            }
            else
            {
                mManager.AddModalPopupWithCancel(
                    CancelPurchase, Strings.DescriptionStoreItens.DESCRIPTION_NO_MONEY);
            }
        }
        else
        {
            mManager.AddModalPopupWithYes(
                mManager.RemoveTopLayer, Strings.DescriptionStoreItens.DESCRIPTION_MAX_UPGRADE);
        }
    }

    /// <summary>
    /// Super-mouse power upgrade with the same tier scheme as the golden cat; its promotion level
    /// is POWER_HUMAN.
    /// </summary>
    private void Store_ItemPowerSuperMouse()
    {
        var mManager = MainManager.Instance;
        var strManager = StorageManager.Instance;

        if (strManager.GetPowerSuperMouseState() < 3)
        {
            var priceSuperMouse =
                ItemList.Instance.storeItems.Find(item => item.Item == StoreItems.PowerSuperMouse).TextPrice[
                    strManager.GetPowerSuperMouseState()];

            if (StorageManager.Instance.GetMissionsLevel() == Constantes.LevelPromotion.POWER_HUMAN)
            {
                priceSuperMouse = priceSuperMouse/2;
            }

            if (CurrencyManager.Instance.DecCoins(priceSuperMouse))
            {
                VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.BuySuperMouse);

                strManager.SetPowerSuperMouseState(strManager.GetPowerSuperMouseState() + 1);
                UpdateCoinsInGUI();
                UpdateItem();
                TrackingSystem.Instance.TriggerEvent("UpgradeSuperMouse");
                TrackingSystem.Instance.TriggerEvent("UpgradeAllPowers");
            }
            else
            {
                mManager.AddModalPopupWithCancel(
                    CancelPurchase, Strings.DescriptionStoreItens.DESCRIPTION_NO_MONEY);
            }
        }
        else
        {
            mManager.AddModalPopupWithYes(
                mManager.RemoveTopLayer, Strings.DescriptionStoreItens.DESCRIPTION_MAX_UPGRADE);
        }
    }

    /// <summary>
    /// Cat-frenzy power upgrade with the same tier scheme; its promotion level is ZOMBIE_FRENZY.
    /// </summary>
    private void Store_ItemPowerCatFrenzy()
    {
        var mManager = MainManager.Instance;
        var strManager = StorageManager.Instance;

        if (strManager.GetPowerCatFrenzyState() < 3)
        {
            var priceCatFrenzy =
                ItemList.Instance.storeItems.Find(item => item.Item == StoreItems.PowerCatFrenzy).TextPrice[
                    strManager.GetPowerCatFrenzyState()];

            if (StorageManager.Instance.GetMissionsLevel() == Constantes.LevelPromotion.ZOMBIE_FRENZY)
            {
                priceCatFrenzy = priceCatFrenzy/2;
            }

            if (CurrencyManager.Instance.DecCoins(priceCatFrenzy))
            {
                VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.BuyCatFrenzy);

                strManager.SetPowerCatFrenzyState(strManager.GetPowerCatFrenzyState() + 1);
                UpdateCoinsInGUI();
                UpdateItem();
                TrackingSystem.Instance.TriggerEvent("UpgradeCatFrenzy");
                TrackingSystem.Instance.TriggerEvent("UpgradeAllPowers");
            }
            else
            {
                mManager.AddModalPopupWithCancel(
                    CancelPurchase, Strings.DescriptionStoreItens.DESCRIPTION_NO_MONEY);
            }
        }
        else
        {
            mManager.AddModalPopupWithYes(
                mManager.RemoveTopLayer, Strings.DescriptionStoreItens.DESCRIPTION_MAX_UPGRADE);
        }
    }

    #endregion

    private void Menu()
    {
    }

    /// <summary>
    /// Each of the four popup handlers plays a click and then runs the callback held in its
    /// matching field at that moment.
    /// </summary>
    private void ModalPopup_Cancel()
    {
        SoundPlayer.Instance.PlaySound(SoundEffects.Click);

        actionCancel();
    }

    private void ModalPopup_No()
    {
        SoundPlayer.Instance.PlaySound(SoundEffects.Click);

        actionNo();
    }

    private void ModalPopup_Ok()
    {
        SoundPlayer.Instance.PlaySound(SoundEffects.Click);

        actionOk();
    }

    private void ModalPopup_Yes()
    {
        SoundPlayer.Instance.PlaySound(SoundEffects.Click);

        actionYes();
    }

    /// <summary>
    /// Ignored while IsGameOvering is set. Otherwise it pauses the scene, adds the pause layer and
    /// stops the countdown text's coroutine. It expects the object named TEXT_COUNTDOWN to be
    /// present, because the result of GameObject.Find is used directly.
    /// </summary>
    private void InGame_Pause()
    {
        if (!SceneProperties.Instance.IsGameOvering)
        {
            SoundPlayer.Instance.PlaySound(SoundEffects.Click);

            SceneProperties.Instance.IsPaused = true;

            MainManager.Instance.AddLayer(Enums.Layer.Pause);

            var countText = GameObject.Find(Strings.ObjectNames.TEXT_COUNTDOWN);

            countText.GetComponent<TextCountdown>().StopCoroutine();
        }
    }

    /// <summary>
    /// Starts a normal game: stops the current music, plays the tap sound, sets Util.gameType to
    /// Normal and loads Game. HardcoreMode_BuySkill uses it as its confirm action.
    /// </summary>
    private void MainMenu_Play()
    {
        MusicPlayer.Instance.StopSound();
        SoundPlayer.Instance.PlaySound(SoundEffects.TapToPlay);

        Util.gameType = GameType.Normal;
        SceneManager.Instance.GoToScene(Scene.Game);
    }

    private void Pause_Quit()
    {
        SoundPlayer.Instance.PlaySound(SoundEffects.Click);
        SceneManager.Instance.GoToScene(Scene.MainMenu);
    }

    private void GameOver_PlayAgain()
    {
        SoundPlayer.Instance.PlaySound(SoundEffects.Click);
        SceneManager.Instance.GoToScene(Scene.Game);
    }

    /// <summary>
    /// If spentSecondChance is false, a yes/no popup offers the second chance at full price:
    /// declining removes the popup and confirming runs SecondChance100Ok. If it is true, an
    /// already-used popup appears.
    /// </summary>
    private void SecondChance_Buy()
    {
        SoundPlayer.Instance.PlaySound(SoundEffects.Click);

        if (!SceneProperties.Instance.spentSecondChance)
        {
            MainManager.Instance.AddModalPopupWithYesAndNo(
                CancelPurchase, SecondChance100Ok, Strings.DescriptionStoreItens.DESCRIPTION_SECOND_100);
        }
        else
        {
            MainManager.Instance.AddModalPopupWithYes(
                CancelPurchase, Strings.DescriptionStoreItens.DESCRIPTION_ALREADY_USED_SECOND);
        }
    }

    private void GameOver_Settings()
    {
        SoundPlayer.Instance.PlaySound(SoundEffects.Click);
        MainManager.Instance.AddLayer(Enums.Layer.Settings);
    }

    /// <summary>
    /// Toggles music: a stored state of 1 turns it off and any other value turns it on. Off stops
    /// the music, sets the X marker's local z to -1 and dims the button and icon to alpha 0.3. On
    /// stores 1, starts a track and restores z -100 and full alpha. The three objects are found by
    /// name, so they must exist in the scene where the toggle is pressed.
    /// </summary>
    private void Settings_Music()
    {
        SoundPlayer.Instance.PlaySound(SoundEffects.Click);

        var xMusic = GameObject.Find(Strings.ObjectNames.X_MUSIC);
        var buttonMusic = GameObject.Find(Strings.ObjectNames.BUTTON_MUSIC).GetComponent<tk2dSlicedSprite>();
        var iconMusic = GameObject.Find(Strings.ObjectNames.ICON_MUSIC).GetComponent<tk2dSprite>();

        if (StorageManager.Instance.GetMusicState() == 1)
        {
            StorageManager.Instance.SetMusicState(0);
            MusicPlayer.Instance.StopSound();
            xMusic.transform.localPosition = new Vector3(xMusic.transform.localPosition.x,
                                                         xMusic.transform.localPosition.y,
                                                         -1);
            buttonMusic.color = new Color(buttonMusic.color.r, buttonMusic.color.g, buttonMusic.color.b, 0.3f);
            iconMusic.color = new Color(iconMusic.color.r, iconMusic.color.g, iconMusic.color.b, 0.3f);
        }
        else
        {
            StorageManager.Instance.SetMusicState(1);

            // In the Game scene the track follows a priority. On-fire music comes first, then
            // power music if any of the three powers is active. Otherwise Util.gameType decides:
            // Normal uses the scenario track, Hardcore its own, and any other type the kid-mode
            // track. Outside Game the main menu music plays.
            if (Application.loadedLevelName == Enums.Scene.Game.ToString())
            {
                if (SceneProperties.Instance.OnFire)
                {
                    MusicPlayer.Instance.PlayMusic(Musics.OnFire, true);
                }
                else if (SceneProperties.Instance.IsPowerCatFrenzyActive ||
                         SceneProperties.Instance.IsPowerGoldenCatActive ||
                         SceneProperties.Instance.IsPowerSuperMouseActive)
                {
                    MusicPlayer.Instance.PlayMusic(Musics.Power, true);
                }
                else
                    if (Util.gameType == GameType.Normal)
                    {
                        MusicPlayer.Instance.PlayMusic(ScenarioManager.InGame2Music, true);
                    }
                    else
                        if (Util.gameType == GameType.Hardcore)
                        {
                            MusicPlayer.Instance.PlayMusic(Musics.HardcoreMode, true);
                        }
                        else
                            MusicPlayer.Instance.PlayMusic(Musics.KidMode, true);
            }
            else
            {
                MusicPlayer.Instance.PlayMusic(Musics.MainMenu, true);
            }

            xMusic.transform.localPosition = new Vector3(xMusic.transform.localPosition.x,
                                                         xMusic.transform.localPosition.y,
                                                         -100);
            buttonMusic.color = new Color(buttonMusic.color.r, buttonMusic.color.g, buttonMusic.color.b, 1f);
            iconMusic.color = new Color(iconMusic.color.r, iconMusic.color.g, iconMusic.color.b, 1f);
        }
    }

    /// <summary>
    /// Same toggle pattern for sound effects. The click plays only when effects are switched back
    /// on, after the new state is stored; switching them off plays no click.
    /// </summary>
    private void Settings_Sound()
    {
        var xSound = GameObject.Find(Strings.ObjectNames.X_SOUND);
        var buttonSound = GameObject.Find(Strings.ObjectNames.BUTTON_SOUND).GetComponent<tk2dSlicedSprite>();
        var iconSound = GameObject.Find(Strings.ObjectNames.ICON_SOUND).GetComponent<tk2dSprite>();

        if (StorageManager.Instance.GetSoundEffectState() == 1)
        {
            StorageManager.Instance.SetSoundEffectState(0);

            xSound.transform.localPosition = new Vector3(xSound.transform.localPosition.x,
                                                         xSound.transform.localPosition.y,
                                                         -1);
            buttonSound.color = new Color(buttonSound.color.r, buttonSound.color.g, buttonSound.color.b, 0.3f);
            iconSound.color = new Color(iconSound.color.r, iconSound.color.g, iconSound.color.b, 0.3f);
        }
        else
        {
            StorageManager.Instance.SetSoundEffectState(1);

            xSound.transform.localPosition = new Vector3(xSound.transform.localPosition.x,
                                                         xSound.transform.localPosition.y,
                                                         -100);
            buttonSound.color = new Color(buttonSound.color.r, buttonSound.color.g, buttonSound.color.b, 1f);
            iconSound.color = new Color(iconSound.color.r, iconSound.color.g, iconSound.color.b, 1f);

            SoundPlayer.Instance.PlaySound(SoundEffects.Click);
        }
    }

    /// <summary>
    /// Opens the store, passing true to AddStore when the first-time flag is 0 and false for any
    /// other value.
    /// </summary>
    private void GameOver_Store()
    {
        SoundPlayer.Instance.PlaySound(SoundEffects.Click);

        if (StorageManager.Instance.GetFirstTimePlayed() == 0)
        {
            MainManager.Instance.AddStore(true);
        }
        else
        {
            MainManager.Instance.AddStore(false);
        }
    }

    private void MainMenu_Store()
    {
        SoundPlayer.Instance.PlaySound(SoundEffects.Click);
        MainManager.Instance.AddStore(true);
    }

    private void SecondChance_Quit()
    {
        SoundPlayer.Instance.PlaySound(SoundEffects.Click);
        SceneManager.Instance.GoToScene(Scene.GameOver);
    }

    /// <summary>
    /// Highlights the this-week tab and dims the all-time tab; a tk2dTextMesh needs Commit after a
    /// color change to rebuild its mesh.
    /// </summary>
    private void Score_ThisWeek()
    {
        GameObject.Find(Strings.ObjectNames.TEXT_THIS_WEEK).GetComponent<tk2dTextMesh>().color =
            Constantes.COLOR_SCORE_ENABLED;
        GameObject.Find(Strings.ObjectNames.TEXT_THIS_WEEK).GetComponent<tk2dTextMesh>().Commit();

        GameObject.Find(Strings.ObjectNames.TEXT_ALL_TIME).GetComponent<tk2dTextMesh>().color =
            Constantes.COLOR_SCORE_DISABLED;
        GameObject.Find(Strings.ObjectNames.TEXT_ALL_TIME).GetComponent<tk2dTextMesh>().Commit();
    }

    /// <summary>
    /// Mirror of Score_ThisWeek: all-time becomes the enabled color and this-week the disabled one,
    /// each followed by Commit.
    /// </summary>
    private void Score_AllTime()
    {
        GameObject.Find(Strings.ObjectNames.TEXT_ALL_TIME).GetComponent<tk2dTextMesh>().color =
            Constantes.COLOR_SCORE_ENABLED;
        GameObject.Find(Strings.ObjectNames.TEXT_ALL_TIME).GetComponent<tk2dTextMesh>().Commit();

        GameObject.Find(Strings.ObjectNames.TEXT_THIS_WEEK).GetComponent<tk2dTextMesh>().color =
            Constantes.COLOR_SCORE_DISABLED;
        GameObject.Find(Strings.ObjectNames.TEXT_THIS_WEEK).GetComponent<tk2dTextMesh>().Commit();
    }

    /// <summary>
    /// Swaps the new-high-score layer for the game-over layer (false when the first-time flag is 1,
    /// true otherwise), then may stack the rating popup on top.
    /// </summary>
    private void NewHighScore_Skip()
    {
        SoundPlayer.Instance.PlaySound(SoundEffects.Click);
        MainManager.Instance.RemoveTopLayer();
        if (StorageManager.Instance.GetFirstTimePlayed() == 1)
        {
            MainManager.Instance.AddGameOverLayer(false);
        }

        else
        {
            MainManager.Instance.AddGameOverLayer(true);
        }

        TryAddReviewPopup();
    }

    /// <summary>
    /// Offers the rating popup only while the stored rate state is 0 and the play count is strictly
    /// above PLAYS_TO_ASK_REVIEW. With a threshold of 5, the sixth play is the first that
    /// qualifies. Declining leaves the state at 0, so the popup can return after a later high
    /// score.
    /// </summary>
    public void TryAddReviewPopup()
    {
        if (StorageManager.Instance.GetRateState() == 0 &&
            StorageManager.Instance.GetAmountOfPlays() > Constantes.ReviewPopup.PLAYS_TO_ASK_REVIEW)
        {
            VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.ShowRatePopup);
            MainManager.Instance.AddModalPopupWithYesAndNo(CancelRate, ReviewRate,
                                                           Constantes.ReviewPopup.REVIEW_TEXT);
        }
    }

    /// <summary>
    /// Accepting removes the popup and stores rate state 1, which stops TryAddReviewPopup from
    /// asking while the state stays 1. It then opens the rating redirect with the app alias chosen
    /// by BountyController.BOUNTY.
    /// </summary>
    private void ReviewRate()
    {
        VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.RateYes);
        MainManager.Instance.RemoveTopLayer();
        StorageManager.Instance.SetRateState(1);
        Application.OpenURL(string.Format("http://services.example/redirectme.php?appAlias={0}",
                                          BountyController.BOUNTY ? "BOUNTY_HUNTER" : "ZOMBIE_SLAYER"));
    }

    /// <summary>
    /// Declining removes the popup and leaves the rate state unchanged.
    /// </summary>
    private void CancelRate()
    {
        VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.RateNo);
        MainManager.Instance.RemoveTopLayer();
    }

    private void FriendPassed_Skip()
    {
    }

    /// <summary>
    /// Leaving the hardcore offer returns to the main menu layer; Escape on the hardcore camera
    /// takes this path too.
    /// </summary>
    private void HardcoreMode_Skip()
    {
        VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.SkipHardcoreMode);

        SoundPlayer.Instance.PlaySound(SoundEffects.Click);
        MainManager.Instance.AddLayer(Enums.Layer.MainMenu);
    }

    /// <summary>
    /// Real-money hardcore unlock, sent to PurchaseManager when online. The analytics event is
    /// logged before the online check, so offline taps are counted too.
    /// </summary>
    private void HardcoreMode_Buy()
    {
        VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.BuyHardcoreMode);
        SoundPlayer.Instance.PlaySound(SoundEffects.Click);

        if (FacebookLoginChecker.Online)
        {
            PurchaseManager.Instance.PurchaseProduct("JZEHardcoreMode");
        }
        else
        {
            MainManager.Instance.AddModalPopupWithYes(MainManager.Instance.RemoveTopLayer,
                                                      Strings.MESSAGE_USER_OFFLINE);
        }
    }

    /// <summary>
    /// Asks for confirmation first, and declining removes the popup. Confirming removes it, resets
    /// the stored tutorial progress and shows a notice whose button removes itself, so the layer
    /// stack ends where it started.
    /// </summary>
    private void Settings_ResetTutorial()
    {
        MainManager.Instance.AddModalPopupWithYesAndNo(
            MainManager.Instance.RemoveTopLayer, () =>
                {
                    MainManager.Instance.RemoveTopLayer();

                    SoundPlayer.Instance.PlaySound(SoundEffects.Click);
                    StorageManager.Instance.ResetTutorial();
                    MainManager.Instance.AddModalPopupWithYes(
                        MainManager.Instance.RemoveTopLayer, Strings.MESSAGE_RESET_TUTORIAL);
                }, Strings.MESSAGE_WANT_RESET_TUTORIAL, false);
    }

    /// <summary>
    /// Double coins have no cap: TextPack is added per purchase, both buy missions advance, and
    /// either of two promotion levels halves the price.
    /// </summary>
    private void Store_ItemDoubleCoins()
    {
        var doubleCoins = ItemList.Instance.storeItems.Find(item => item.Item == StoreItems.DoubleCoins);

        var price = doubleCoins.TextPrice[0];

        if (StorageManager.Instance.GetMissionsLevel() == Constantes.LevelPromotion.DOUBLE_COINS_1 || StorageManager.Instance.GetMissionsLevel() == Constantes.LevelPromotion.DOUBLE_COINS_2)
        {
            price = price / 2;
        }

        if (CurrencyManager.Instance.DecCoins(price))
        {
            VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.BuyDoubleCoins);

            var missionManager = MissionManager.Instance;
            missionManager.UpdateMission(Missions.Buy1Double);
            missionManager.UpdateMission(Missions.Buy3Double);

            StorageManager.Instance.SetAmountDoubleCoins(StorageManager.Instance.GetAmountDoubleCoins() +
                                                         doubleCoins.TextPack);
            UpdateCoinsInGUI();
            UpdateItem();

            // First purchase during the first-play flow on the game-over screen clears the
            // first-time flag. It rebuilds the game-over layer with true, the value Score_Back now
            // picks, and shows the follow-up popup. Outside GameOver, or once the flag is cleared,
            // this block is skipped.
            if (StorageManager.Instance.GetFirstTimePlayed() == 1 &&
                Application.loadedLevelName == Enums.Scene.GameOver.ToString())
            {
                StorageManager.Instance.SetFirstTimePlayed(0);
                MainManager.Instance.RemoveTopLayer();
                MainManager.Instance.AddGameOverLayer(true);
                MainManager.Instance.AddModalPopupWithYes(MainManager.Instance.RemoveTopLayer,
                                                          Strings.POS_TUTORIAL_COMPRA_DOUBLE_COINS);
            }
        }
        else
        {
            MainManager.Instance.AddModalPopupWithCancel(CancelPurchase,
                                                         Strings.DescriptionStoreItens.DESCRIPTION_NO_MONEY);
        }
    }

    private void Pause_Restart()
    {
        SoundPlayer.Instance.PlaySound(SoundEffects.Click);
        SceneManager.Instance.GoToScene(Scene.Game);
    }

    private void GameOver_MainMenu()
    {
        SoundPlayer.Instance.PlaySound(SoundEffects.Click);

        SceneManager.Instance.GoToScene(Scene.MainMenu);
    }

    private void MainMenu_KidMode()
    {
    }

    /// <summary>
    /// Second-chance stock purchase with the same pattern as double coins: no cap, two buy missions
    /// advanced, and two promotion levels that halve the price.
    /// </summary>
    private void Store_ItemSecondChance()
    {
        var secondChance = ItemList.Instance.storeItems.Find(item => item.Item == StoreItems.SecondChance);

        var price = secondChance.TextPrice[0];

        if (StorageManager.Instance.GetMissionsLevel() == Constantes.LevelPromotion.SECOND_CHANCE_1 ||
            StorageManager.Instance.GetMissionsLevel() == Constantes.LevelPromotion.SECOND_CHANCE_2)
        {
            price = price / 2;
        }

        if (CurrencyManager.Instance.DecCoins(price))
        {
            VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.BuySecondChance);
            var missionManager = MissionManager.Instance;
            missionManager.UpdateMission(Missions.Buy1Second);
            missionManager.UpdateMission(Missions.Buy3Second);
            StorageManager.Instance.SetAmountSecondChance(StorageManager.Instance.GetAmountSecondChance() +
                                                          secondChance.TextPack);
            UpdateCoinsInGUI();
            UpdateItem();
        }
        else
        {
            MainManager.Instance.AddModalPopupWithCancel(CancelPurchase,
                                                         Strings.DescriptionStoreItens.DESCRIPTION_NO_MONEY);
        }
    }

    /// <summary>
    /// Dynamite stock purchase, capped like the cannon on the count before the purchase being under
    /// 10. Each purchase advances the three dynamite buy missions. The cap popup's cancel button
    /// removes the popup directly.
    /// </summary>
    private void Store_ItemAtomic()
    {
        if (StorageManager.Instance.GetAmountAtomic() < 10)
        {
            var atomic = ItemList.Instance.storeItems.Find(item => item.Item == StoreItems.Atomic);

            var priceatomic = atomic.TextPrice[0];

            if (StorageManager.Instance.GetMissionsLevel() == Constantes.LevelPromotion.DYNAMITES_1 ||
                StorageManager.Instance.GetMissionsLevel() == Constantes.LevelPromotion.DYNAMITES_2)
            {
                priceatomic = priceatomic / 2;
            }

            if (CurrencyManager.Instance.DecCoins(priceatomic))
            {
                VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.BuyAtomic);
                var missionManager = MissionManager.Instance;

                missionManager.UpdateMission(Missions.Buy10Dynamites);
                missionManager.UpdateMission(Missions.Buy1Dynamite);
                missionManager.UpdateMission(Missions.Buy5Dynamites);

                StorageManager.Instance.SetAmountAtomic(StorageManager.Instance.GetAmountAtomic() +
                                                        atomic.TextPack);
                UpdateCoinsInGUI();
                UpdateItem();
            }
            else
            {
                MainManager.Instance.AddModalPopupWithCancel(CancelPurchase,
                                                             Strings.DescriptionStoreItens.DESCRIPTION_NO_MONEY);
            }
        }
        else
        {
            MainManager.Instance.AddModalPopupWithCancel(MainManager.Instance.RemoveTopLayer,
                                                         Strings.DescriptionStoreItens.DESCRIPTION_10_ATOMIC);
        }
    }

    /// <summary>
    /// Removes the pause layer. If a countdown object exists it is restarted with Initialize and
    /// IsPaused is left unchanged here; only when there is no countdown object is IsPaused cleared.
    /// </summary>
    private void Pause_Resume()
    {
        SoundPlayer.Instance.PlaySound(SoundEffects.Click);
        MainManager.Instance.RemoveTopLayer();

        var textCount = GameObject.Find(Strings.ObjectNames.TEXT_COUNTDOWN);

        if (textCount != null)
        {
            textCount.GetComponent<TextCountdown>().Initialize();
        }
        else
        {
            SceneProperties.Instance.IsPaused = false;
        }
    }

    /// <summary>
    /// Shows achievements through Unity's Social API helper. When the local user is not
    /// authenticated it logs in first, and the login callback shows achievements whatever its bool
    /// result.
    /// </summary>
    private void MainMenu_GameCenter()
    {
        if (Social.localUser.authenticated)
        {
            GCHelper.ShowAchievements();
        }
        else
        {
            GCHelper.Login((b) => { GCHelper.ShowAchievements(); });
        }
    }

    /// <summary>
    /// Skips the intro by loading the main menu scene; Escape on the intro camera does the same.
    /// </summary>
    private void Intro_Skip()
    {
        SceneManager.Instance.GoToScene(Scene.MainMenu);
    }

    /// <summary>
    /// Tutorial dynamite: it destroys only Gato targets, with the same y and z limits as
    /// InGame_Atomic. Every GrupoTutorial then starts its children, and the dynamite tutorial state
    /// is set to 0.
    /// </summary>
    private void InGame_AtomicTutorial()
    {
        VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.UsedDinamite);
        TrackingSystem.Instance.TriggerEvent("UseAtomic");

        var list = FindSceneObjectsOfType(typeof (Gato));

        foreach (Gato item in list)
        {
            if (item.transform.localPosition.y > Constantes.LIMIT_Y_DOWN_ATOMIC)
            {
                if (item.transform.localPosition.z < 99)
                {
                    item.Destruir(MouseDownAction.Atomic);
                }
            }
        }

        var list2 =
            FindSceneObjectsOfType(typeof (GrupoTutorial));

        foreach (GrupoTutorial item in list2)
        {
            item.StartChildren();
        }

        StorageManager.Instance.SetTutorialDynamiteState(0);
    }

    /// <summary>
    /// Coin-priced hardcore unlock: a yes/no popup where declining removes it and confirming runs
    /// HardcoreModeOkMenu.
    /// </summary>
    private void HardcoreMode_BuyCoin()
    {
        VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.ClickHardcoreCoin);
        SoundPlayer.Instance.PlaySound(SoundEffects.Click);
        MainManager.Instance.AddModalPopupWithYesAndNo(
            MainManager.Instance.RemoveTopLayer, HardcoreModeOkMenu,
            Strings.DescriptionStoreItens.DESCRIPTION_HARDCORE_MODE);
    }

    /// <summary>
    /// Confirming this popup runs MainMenu_Play, which starts a Normal game; declining removes the
    /// popup.
    /// </summary>
    private void HardcoreMode_BuySkill()
    {
        SoundPlayer.Instance.PlaySound(SoundEffects.Click);
        MainManager.Instance.AddModalPopupWithYesAndNo(MainManager.Instance.RemoveTopLayer, MainMenu_Play,
                                                       Strings.DescriptionStoreItens.DESCRIPTION_HARDCORE_SKILL);
    }

    /// <summary>
    /// Credits is stacked with AddLayer, and Credits_Back adds the Settings layer instead of
    /// popping the credits layer.
    /// </summary>
    private void Settings_Credits()
    {
        SoundPlayer.Instance.PlaySound(SoundEffects.Click);
        MainManager.Instance.AddLayer(Enums.Layer.Credits);
    }

    private void Credits_Back()
    {
        SoundPlayer.Instance.PlaySound(SoundEffects.Click);
        MainManager.Instance.AddLayer(Enums.Layer.Settings);
    }

    /// <summary>
    /// Callback for the no-money, cap and already-bought popups; it removes only the popup.
    /// </summary>
    private void CancelPurchase()
    {
        MainManager.Instance.RemoveTopLayer();
    }

    /// <summary>
    /// Removes the confirmation popup before charging PRICE_HARDCORE. On success the hardcore state
    /// becomes 1, so MainMenu_HardcoreMode then starts the game directly, and the main menu layer
    /// is shown. On failure the no-money popup appears.
    /// </summary>
    private void HardcoreModeOkMenu()
    {
        SoundPlayer.Instance.PlaySound(SoundEffects.Click);
        MainManager.Instance.RemoveTopLayer();

        if (CurrencyManager.Instance.DecCoins(Constantes.StorePrices.PRICE_HARDCORE))
        {
            VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.BuyHardcoreCoin);
            StorageManager.Instance.SetHardcoreModeState(1);
            UpdateCoinsInGUI();
            MainManager.Instance.AddLayer(Enums.Layer.MainMenu);
        }
        else
        {
            MainManager.Instance.AddModalPopupWithCancel(CancelPurchase,
                                                         Strings.DescriptionStoreItens.DESCRIPTION_NO_MONEY);
        }
    }

    private void CoinPackOkMenu()
    {
        MainManager.Instance.RemoveTopLayer();
        MainManager.Instance.AddLayer(Enums.Layer.StoreOnlyCoins);
    }

    private void CoinPackOk()
    {
        MainManager.Instance.RemoveTopLayer();
        MainManager.Instance.AddLayer(Enums.Layer.StoreOnlyCoins);
    }

    /// <summary>
    /// Refreshes every GetCoins component found in the scene; the purchase handlers call it after
    /// each successful charge.
    /// </summary>
    public void UpdateCoinsInGUI()
    {
        var list = FindSceneObjectsOfType(typeof (GetCoins));

        foreach (GetCoins item in list)
        {
            item.UpdateCoins();
        }
    }

    /// <summary>
    /// Calls UpdateItem on every active StoreItemMonobehaviour, so each store entry reads its state
    /// again after a purchase.
    /// </summary>
    private void UpdateItem()
    {
        var list = FindObjectsOfType(typeof (StoreItemMonobehaviour));

        foreach (StoreItemMonobehaviour item in list)
        {
            item.UpdateItem();
        }
    }

    /// <summary>
    /// Public refresh that calls UpdateAmount on every StoreItemRemaining display in the scene.
    /// </summary>
    public void UpdateAmountItemInGUI()
    {
        var list =
            FindSceneObjectsOfType(typeof (StoreItemRemaining));

        foreach (StoreItemRemaining item in list)
        {
            item.UpdateAmount();
        }
    }

    private void SecondChance50Ok()
    {
        SoundPlayer.Instance.PlaySound(SoundEffects.Click);
        MainManager.Instance.RemoveTopLayer();

        if (CurrencyManager.Instance.DecCoins(Constantes.StorePrices.PRICE_SECOND_CHANCE / 2))
        {
        }
        else
        {
            MainManager.Instance.AddModalPopupWithCancel(CancelPurchase,
                                                         Strings.DescriptionStoreItens.DESCRIPTION_NO_MONEY);
        }
    }

    private void SecondChance75Ok()
    {
        SoundPlayer.Instance.PlaySound(SoundEffects.Click);
        MainManager.Instance.RemoveTopLayer();

        if (CurrencyManager.Instance.DecCoins(Constantes.StorePrices.PRICE_SECOND_CHANCE / 4 * 3))
        {
        }
        else
        {
            MainManager.Instance.AddModalPopupWithCancel(CancelPurchase,
                                                         Strings.DescriptionStoreItens.DESCRIPTION_NO_MONEY);
        }
    }

    private void SecondChance100Ok()
    {
        SoundPlayer.Instance.PlaySound(SoundEffects.Click);
        MainManager.Instance.RemoveTopLayer();

        if (CurrencyManager.Instance.DecCoins(Constantes.StorePrices.PRICE_SECOND_CHANCE))
        {
        }
        else
        {
            MainManager.Instance.AddModalPopupWithCancel(CancelPurchase,
                                                         Strings.DescriptionStoreItens.DESCRIPTION_NO_MONEY);
        }
    }

    private void CoinPackOkSecond()
    {
        MainManager.Instance.RemoveTopLayer();
        MainManager.Instance.AddLayer(Enums.Layer.StoreOnlyCoins);
    }

    private void SecondChance100ButtonOk()
    {
        SoundPlayer.Instance.PlaySound(SoundEffects.Click);
        MainManager.Instance.RemoveTopLayer();
        MainManager.Instance.RemoveTopLayer();
        SceneProperties.Instance.IsGameOvering = false;
        SceneProperties.Instance.SecondChanceStart();
    }

    /// <summary>
    /// Maps the Escape key, which Unity also reports for the Android back button, to the handler
    /// for the top camera layer named by MenuStateManager. A null name, or a layer with no case,
    /// does nothing.
    /// </summary>
    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            var cameraLayer = MenuStateManager.TopCameraLayerName;

            if (cameraLayer != null)
            {
                switch (cameraLayer)
                {
                    case CameraLayers.CameraIntro:

                        Intro_Skip();

                        break;
                    // On the main menu, Escape asks before quitting: declining removes the popup
                    // and confirming calls Application.Quit.
                    case CameraLayers.MainMenu:
                    case CameraLayers.CameraMainMenu:

                        MainManager.Instance.AddModalPopupWithYesAndNo(() =>
                                {
                                    MainManager.Instance.RemoveTopLayer();
                                }, () =>
                                {
                                    Application.Quit();
                                }, "ARE YOU SURE YOU\nWANT TO QUIT THE GAME?", false);

                        break;
                    case CameraLayers.CameraMission:

                        Mission_Close();

                        break;
                    // Settings and store use the shared back handler, the same as their on-screen
                    // back buttons.
                    case CameraLayers.CameraSettings:

                        Score_Back();

                        break;
                    case CameraLayers.CameraCameraCredits:

                        Credits_Back();

                        break;
                    case CameraLayers.CameraStore:

                        Score_Back();

                        break;
                    case CameraLayers.CameraStoreOnlyCoins:

                        StoreCoin_Back();

                        break;
                    case CameraLayers.CameraHardcoreMode:

                        HardcoreMode_Skip();

                        break;
                    case CameraLayers.CameraGameGUI:

                        InGame_Pause();

                        break;
                    // Escape on the pause screen resumes play, as the resume button does.
                    case CameraLayers.CameraPause:

                        Pause_Resume();
                        
                        break;
                    // Both game-over layer names fall through to a return to the main menu scene.
                    case CameraLayers.GameOver:

                    case CameraLayers.CameraGameOver:

                        GameOver_MainMenu();
                        break;

                    // Every tutorial animation camera falls through to Tutorial_Continue.
                    case CameraLayers.CameraAnimDynamite:

                    case CameraLayers.CameraAnimSword:

                    case CameraLayers.CameraAnimCatMouse:

                    case CameraLayers.CameraAnimMissile:

                    case CameraLayers.CameraAnimMissileGuided:

                    case CameraLayers.CameraAnimTrapCat:

                    case CameraLayers.CameraAnimCatDisguised:

                    case CameraLayers.CameraAnimZigzag:

                    case CameraLayers.CameraAnimCannon:

                        Tutorial_Continue();

                        break;

                    // Popups with buttons decide what Escape does, through OnEscapePressed on the
                    // root of the last layer LayerManager holds.
                    case CameraLayers.ModalPopupWithButton:
                        var modal =
                            LayerManager.GetLastLayer().Root.GetComponent<ModalPopupWithButton>();

                        modal.OnEscapePressed();

                        break;

                    case CameraLayers.CameraMessageBox:
                        MessageBox_Ok();

                        break;

                    // Escape on the new-high-score layer behaves like its skip button, including
                    // the possible rating popup.
                    case CameraLayers.CameraNewHighScore:
                        NewHighScore_Skip();
                        break;
                }
            }
        }
    }
}
