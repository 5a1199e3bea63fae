/*
 * Wraps the Unibiller store API in a single-instance state machine that starts the store, runs
 * purchases and restores, and turns the store's callbacks into game rewards and modal popups.
 * Callers run Initialize, then PurchaseProduct or RestorePurchases. DoUnibillOperation shows a
 * waiting modal and starts the store call only when the store is ready and no other operation is
 * running. The Unibiller events subscribed in the constructor bring mCurrentState back to Idle.
 * Purchase results go through HandlePurchaseSuccessful or the failure handlers into
 * FechaModalCompra, which closes the modal and shows the outcome.
 */
using System;
using UnityEngine;

public class PurchaseManager
{
    /*
     * Eventos
     */
    public event EventHandler<EventArgs> UnibillerReady;

    /// <summary>
    /// Created once by the static constructor and never replaced, so the Unibiller subscriptions in
    /// the private constructor are made exactly once.
    /// </summary>
    public static PurchaseManager Instance
    {
        get;
        private set;
    }

    /*
     * Atributos
     */
    private bool mInitialized = false;

    /// <summary>
    /// Only one store operation runs at a time: Initialize and DoUnibillOperation start work only
    /// from Idle, and the completion handlers set it back to Idle.
    /// </summary>
    private ePurchaseStates mCurrentState = ePurchaseStates.Idle;
    private enum ePurchaseStates
    {
        Idle,
        Initializing,
        Restoring,
		Purchasing
    }

    /// <summary>
    /// Last id passed to PurchaseProduct; FechaModalCompra reads it to send hardcore or kid mode
    /// buyers straight back to the main menu.
    /// </summary>
    string purchasingProductID;

    /*
     * Construtor
     */
    private PurchaseManager()
    {
        // Attached once and never removed, so the single instance receives every store callback
        // for the rest of the run.
        Unibiller.onBillerReady += HandleUnibillerReady;
        Unibiller.onPurchaseComplete += HandlePurchaseSuccessful;
		Unibiller.onPurchaseFailed += HandlePurchaseFailed;
		Unibiller.onPurchaseCancelled += HandlePurchaseCancelled;
        Unibiller.onTransactionsRestored += HandleTransactionsRestored;
    }

    static PurchaseManager()
    {
        Instance = new PurchaseManager();
    }

    /*
     * Interface
     */
    public void Initialize()
    {
        // Does nothing while an operation is in progress or after the store has reported success;
        // a failed ready callback leaves the state Idle and mInitialized false, so a later call
        // retries.
        if (mCurrentState == ePurchaseStates.Idle)
        {
            if (mInitialized == false)
            {
                mCurrentState = ePurchaseStates.Initializing;
				Unibiller.Initialise();
            }
        }
    }

    /*
     * Tratando Eventos
     */
    private void HandleUnibillerReady(UnibillState state)
    {
        // A failed initialization leaves mInitialized false, so DoUnibillOperation shows the
        // no-connection popup and calls Initialize again.
        mInitialized = (state == UnibillState.SUCCESS);
        if (UnibillerReady != null)
        {
            UnibillerReady(this, EventArgs.Empty);
        }
        mCurrentState = ePurchaseStates.Idle;
    }

    private void HandleTransactionsRestored(bool success)
    {
        // Removes the top layer and returns to Idle whatever the success flag says, so a failed
        // restore closes the same way as a successful one.
        MainManager.Instance.RemoveTopLayer();
        mCurrentState = ePurchaseStates.Idle;
    }

    public void PurchaseProduct(string productId)
    {
        // Stored before the readiness check, so it changes even when the purchase never starts.
        purchasingProductID = productId;

        DoUnibillOperation(
           delegate()
            {
                Unibiller.initiatePurchase(productId);
            },
            ePurchaseStates.Purchasing
        );
    }

    public void RestorePurchases()
    {
        DoUnibillOperation(
            delegate()
            {
                Unibiller.restoreTransactions();
            },
            ePurchaseStates.Restoring
        );
    }

    private void DoUnibillOperation(Action onUnibillInitializedAction, ePurchaseStates purchaseState)
    {
        // The waiting modal is pushed in every branch; on the error branches the yes popup is
        // stacked above it.
        MainManager.Instance.AddModalPopUp(Strings.PurchaseEvents.TEXT_PURCHASING_ITEM);

        // Vai tentar comprar
        if ( Application.internetReachability != NetworkReachability.NotReachable )
        {
            // Example: online while a restore is running (state Restoring) shows the no-connection
            // popup, and the Initialize call does nothing because the state is not Idle; online,
            // Idle and never initialized starts a fresh Initialize.
            if ((mCurrentState == ePurchaseStates.Idle) && (mInitialized == true))
            {
                mCurrentState = purchaseState;

                // The state is set before the store call, so a callback fired during the call
                // already sees Purchasing or Restoring.
                onUnibillInitializedAction();
            }
            else
            {
                // Vai abrir uma tela de erro com o texto TEXT_NO_SHOP_CONNECTION
                MainManager.Instance.AddModalPopupWithYes(MainManager.Instance.RemoveTopLayer, Strings.PurchaseEvents.TEXT_NO_SHOP_CONNECTION);
                Initialize();
            }
        }
        else
        {
            // Vai abrir uma tela de erro com o texto TEXT_NO_SHOP_CONNECTION
            MainManager.Instance.AddModalPopupWithYes(MainManager.Instance.RemoveTopLayer, Strings.PurchaseEvents.TEXT_NO_SHOP_CONNECTION);
        }
    }

    // Funcao que fecha modais da compra, e abre um texto informando se foi um sucesso ou falha
    private void FechaModalCompra(string text, bool unlockouArmoredGuy, bool unlockouPumpkinZombie)
    {
        // Resets to Idle and removes the top layer before pushing the result popups, so a later
        // purchase can start.
        Action action = delegate()
        {
            mCurrentState = ePurchaseStates.Idle;
            MainManager mainManager = MainManager.Instance;
            mainManager.RemoveTopLayer();

            // Only a successful hardcore or kid mode purchase gets a popup whose yes button also
            // opens the main menu layer; the unlock popups are skipped on that path.
            if (text == Strings.PurchaseEvents.TEXT_PURCHASE_SUCESSFULL &&
                purchasingProductID != null &&
                ((purchasingProductID == "JZEHardcoreMode") || (purchasingProductID == "JZEKidMode")))
            {
                // Se acabou de comprar o hardmode ou kid mode, chama o texto que te leva pro menu,
                // sem as infos do pet, cavalos, etc
                mainManager.AddModalPopupWithYes(delegate()
                        {
                            mainManager.RemoveTopLayer();
                            mainManager.AddLayer(Enums.Layer.MainMenu);
                        }, 
                        text
                );
            }
            else
            {
                // Popups are pushed in this order: armored guy unlock, pumpkin zombie unlock, then
                // the result text; each yes button removes the top layer.
                if (unlockouArmoredGuy)
                {
                    mainManager.AddModalPopupWithYes(mainManager.RemoveTopLayer, Strings.UNLOCKED_ARMORED_GUY_MSG);
                }

                if (unlockouPumpkinZombie)
                {
                    mainManager.AddModalPopupWithYes(mainManager.RemoveTopLayer, Strings.UNLOCKED_PUMPKIN_ZOMBIE_MSG);
                }

                mainManager.AddModalPopupWithYes(mainManager.RemoveTopLayer, text);
            }
        };

        action();
    }

    #region Event Handlers
    void HandlePurchaseFailed (PurchasableItem item)
	{
        // Failure and cancel callbacks are ignored unless mCurrentState is Purchasing; both end
        // the flow with no unlock popups.
        if (mCurrentState == ePurchaseStates.Purchasing)
        {
            FechaModalCompra(Strings.PurchaseEvents.TEXT_PURCHASE_FAILED, false, false);
        }
	}
	
    void HandlePurchaseCancelled (PurchasableItem item)
    	{
            if (mCurrentState == ePurchaseStates.Purchasing)
            {
                FechaModalCompra(Strings.PurchaseEvents.TEXT_PURCHASE_CANCELLED, false, false);
            }
    	}
	
	/// <summary>
	/// Runs on every purchase-complete callback without checking mCurrentState, and disables ads
	/// for any item before the item-specific reward.
	/// </summary>
	void HandlePurchaseSuccessful (PurchasableItem item)
	{
        AdsActivationManager.DisableAds();

        bool unlockouArmoredGuy = false;
        bool unlockouPumpkinZombie = false;

        # region Caso especial para cada tipo de item de compra
        // Each coin pack adds its coin constant and marks which characters it unlocks. Example:
        // ZSCoinPack3 or BHCoinPack3 adds COINS_IN_COINPACK3 and sets both flags, while
        // JZEHardcoreMode only stores hardcore mode state 1 and sets neither.
        switch (item.Id)
        {
            case "ZSCoinPack1":

                # region Flurry
                VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.BuyCoinPack1);
                #endregion

                CurrencyManager.Instance.AddCoins(Constantes.CoinGivenInCoinPack.COINS_IN_COINPACK1);
                unlockouArmoredGuy = true;
                break;

            case "ZSCoinPack2":

                # region Flurry
                VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.BuyCoinPack2);
                #endregion

                CurrencyManager.Instance.AddCoins(Constantes.CoinGivenInCoinPack.COINS_IN_COINPACK2);
                unlockouPumpkinZombie = true;
                break;

            case "ZSCoinPack3":

                # region Flurry
                VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.BuyCoinPack3);
                #endregion

                CurrencyManager.Instance.AddCoins(Constantes.CoinGivenInCoinPack.COINS_IN_COINPACK3);
                unlockouArmoredGuy = unlockouPumpkinZombie = true;
                break;

            case "ZSCoinPack4":

                # region Flurry
                VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.BuyCoinPack4);
                #endregion

                CurrencyManager.Instance.AddCoins(Constantes.CoinGivenInCoinPack.COINS_IN_COINPACK4);
                unlockouArmoredGuy = unlockouPumpkinZombie = true;
                break;

            case "BHCoinPack1":

                # region Flurry
                VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.BuyCoinPack1);
                #endregion

                CurrencyManager.Instance.AddCoins(Constantes.CoinGivenInCoinPack.COINS_IN_COINPACK1);
                unlockouArmoredGuy = true;
                break;

            case "BHCoinPack2":

                # region Flurry
                VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.BuyCoinPack2);
                #endregion

                CurrencyManager.Instance.AddCoins(Constantes.CoinGivenInCoinPack.COINS_IN_COINPACK2);
                unlockouPumpkinZombie = true;
                break;

            case "BHCoinPack3":

                # region Flurry
                VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.BuyCoinPack3);
                #endregion

                CurrencyManager.Instance.AddCoins(Constantes.CoinGivenInCoinPack.COINS_IN_COINPACK3);
                unlockouArmoredGuy = unlockouPumpkinZombie = true;
                break;

            case "BHCoinPack4":

                # region Flurry
                VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.BuyCoinPack4);
                #endregion

                CurrencyManager.Instance.AddCoins(Constantes.CoinGivenInCoinPack.COINS_IN_COINPACK4);
                unlockouArmoredGuy = unlockouPumpkinZombie = true;
                break;

            case "JZEHardcoreMode":

                StorageManager.Instance.SetHardcoreModeState(1);
                break;

            default:
                // An unlisted id throws here, after ads were disabled but before coins, unlocks or
                // FechaModalCompra, so mCurrentState is not reset.
                throw new Exception("!!! ERRO !!! PurchaseManager - Item nao implementado");
        }
        #endregion

        // Refreshes every GetCoins object in the scene so the displayed totals include the new
        // coins.
        foreach (GetCoins getCoins in GameObject.FindObjectsOfType<GetCoins>())
        {
            getCoins.UpdateCoins();
        }

        // BOUNTY decides which stored flag the armored guy reward sets; either way the flag is
        // cleared if that character was already unlocked, so its popup appears only on a new
        // unlock. Example: BHCoinPack1 with BOUNTY true and the naked guy already unlocked shows
        // only the success text.
        if (Constantes.BOUNTY)
        {
            if (unlockouArmoredGuy && !StorageManager.Instance.CachedNakedGuyUnlocked)
            {
                StorageManager.Instance.SetNakedGuyUnlocked(true, StorageManager.SaveMode.Normal);
            }
            else
            {
                unlockouArmoredGuy = false;
            }
        }
        else
        {
            if (unlockouArmoredGuy && !StorageManager.Instance.CachedArmoredGuyUnlocked)
            {
                StorageManager.Instance.SetArmoredGuyUnlocked(true, StorageManager.SaveMode.Normal);
            }
            else
            {
                unlockouArmoredGuy = false;
            }
        }

        // Same rule for the pumpkin zombie: ZSCoinPack2 bought after it was unlocked adds coins
        // but shows no unlock popup.
        if (unlockouPumpkinZombie && !StorageManager.Instance.CachedPumpkinZombieUnlocked)
        {
            StorageManager.Instance.SetPumpkinZombieUnlocked(true, StorageManager.SaveMode.Normal);
        }
        else
        {
            unlockouPumpkinZombie = false;
        }

        // Sends at most one attribution event, chosen by which character prompt the analytics
        // manager last recorded; any other state sends none.
        if (VelderixFlurryManager.Instance.ArmoredGuyCoinShopCurrenState == VelderixFlurryManager.ArmoredGuyCoinShopState.ClickedGameOverArmoredGuy)
        {
            VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.TouchedGameOverArmoredGuyAndBoughtPack);
        }
        else if (VelderixFlurryManager.Instance.ArmoredGuyCoinShopCurrenState == VelderixFlurryManager.ArmoredGuyCoinShopState.ClickedShopArmoredGuy)
        {
            VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.TouchedShopArmoredGuyAndBoughtPack);
        }
        else if (VelderixFlurryManager.Instance.ArmoredGuyCoinShopCurrenState == VelderixFlurryManager.ArmoredGuyCoinShopState.ClickedGameOverPumpkinZombie)
        {
            VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.TouchedGameOverPumpkinZombieAndBoughtPack);
        }

		// Passes the filtered flags so FechaModalCompra shows unlock popups only for characters
		// unlocked by this purchase.
		FechaModalCompra(Strings.PurchaseEvents.TEXT_PURCHASE_SUCESSFULL, unlockouArmoredGuy, unlockouPumpkinZombie);
	}
    #endregion
}
