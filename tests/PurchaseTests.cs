/*
 * Drives the coin-pack and hardcore purchases through the menus and checks what each billing
 * answer leaves behind: the popup text, the saved coins and unlock states, the ads flag and the
 * screen left on top. An unpaid answer must change nothing and still leave a usable screen. Paid
 * runs turn on Unibiller.AnswerPaidForTests just before the buy tap, so only that purchase is
 * paid. The restore check makes sure the store still takes taps once its popup is dismissed.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// In-app purchases through PurchaseManager and the billing stand-in: it answers unpaid, and
/// the game says so; the test-only hook makes it answer paid.
/// </summary>
public class PurchaseTests : PlayTest
{
	/// <summary>
	/// Opens the store and then its coin-pack screen, and asserts that screen is on top so the
	/// tests' pack taps reach its buttons.
	/// </summary>
	void CoinStore()
	{
		Do("tap ButtonStore");
		Do("tap ButtonCoinPacks");
		Assert.Equal("CameraStoreOnlyCoins", Top);
	}

	[Fact]
	public void Unpaid_CoinPackAndHardcore_SayCancelled_AndLeaveAUsableScreen()
	{
		Start();
		CoinStore();
		Do("tap ButtonCoinPack1");
		// The popup is layered over the coin screen rather than replacing it; the trailing newline
		// pins it as the last layer listed.
		Assert.Contains("layers: CameraStoreOnlyCoins > ModalPopupWithButton\n", Screen);
		Assert.Contains("PURCHASE / CANCELLED", Screen);
		Do("tap ButtonOk");
		Assert.Equal("CameraStoreOnlyCoins", Top);
		Do("tap ButtonBack");
		Assert.Equal("CameraStore", Top);
		Assert.Equal(0, Coins);
		// A cancelled purchase leaves the ads on, unlike the paid cases below.
		Assert.True(AdsActivationManager.IsEnabled);

		Do("tap ButtonBack");
		Do("tap ButtonHardcoreMode");
		Do("tap ButtonBuy");
		Assert.Contains("PURCHASE / CANCELLED", Screen);
		Do("tap ButtonOk");
		Assert.Equal("CameraHardcoreMode", Top);
		Assert.Equal(0, StorageManager.Instance.GetHardcoreModeState());
	}

	[Fact]
	public void Restore_RestoresNothing_AndLeavesNoPurchasingPopup()
	{
		Start();
		Do("tap ButtonStore");
		Do("tap ButtonRestore");
		// Two layers: the store and the restoring popup above it.
		Assert.Equal(2, Player.Layers().Count);
		Assert.Contains("RESTORING...", Screen);
		Do("wait 5");
		Do("tap ButtonCancel");
		Assert.Equal("CameraStore", Top);
		// Tapping a store row after Cancel shows that no leftover popup is still catching input.
		Do("tap StoreItem(Clone)");
		Assert.Contains("TextBuy: BUY", Screen);
	}

	/// <summary>
	/// Each case pairs a pack with its coins and the costumes it unlocks: pack 1 gives 5000 coins
	/// and the armored suit, pack 2 gives 12500 and the pumpkin, and pack 4 gives 62500 and both.
	/// </summary>
	[Theory]
	[InlineData("ButtonCoinPack1", 5000, true, false)]
	[InlineData("ButtonCoinPack2", 12500, false, true)]
	[InlineData("ButtonCoinPack4", 62500, true, true)]
	public void PaidCoinPack_GivesCoinsAndCostumes_AndSwitchesAdsOff(string pack, int coins, bool armored, bool pumpkin)
	{
		Start();
		CoinStore();
		Unibiller.AnswerPaidForTests = true;
		Do("tap " + pack);
		Assert.Equal(coins, Coins);
		Assert.Equal(armored, StorageManager.Instance.CachedArmoredGuyUnlocked);
		Assert.Equal(pumpkin, StorageManager.Instance.CachedPumpkinZombieUnlocked);
		Assert.Contains("PURCHASE / SUCESSFULL", Screen);
		Do("tap ButtonOk");
		// Each costume adds its own popup after the success popup, the pumpkin's first and then
		// the armored suit's, and each needs its own Ok.
		if (pumpkin) { Assert.Contains("JACK-O'-LANTERN", Screen); Do("tap ButtonOk"); }
		if (armored) { Assert.Contains("JETPACK BATTLE SUIT", Screen); Do("tap ButtonOk"); }
		Assert.Equal("CameraStoreOnlyCoins", Top);
		Assert.Contains("TextCoins: " + coins, Screen);
		Assert.False(AdsActivationManager.IsEnabled);
		Assert.False(AdMobAndroid.IsBannerShown);
	}

	[Fact]
	public void PaidHardcore_UnlocksHardcoreMode_AndTheMenuLock()
	{
		Start();
		// The menu's lock starts at x = 0.5 and must move to 1.5 once hardcore is bought.
		Assert.Equal(0.5f, Player.Find("Lockpick").transform.localPosition.x);
		Do("tap ButtonHardcoreMode");
		Unibiller.AnswerPaidForTests = true;
		Do("tap ButtonBuy");
		Assert.Contains("layers: CameraHardcoreMode > ModalPopupWithButton\n", Screen);
		Assert.Equal(1, StorageManager.Instance.GetHardcoreModeState());
		Assert.Contains("PURCHASE / SUCESSFULL", Screen);
		Do("tap ButtonOk");
		Assert.Equal("CameraMainMenu", Top);
		Assert.Single(Player.Layers());
		Assert.Equal(1.5f, Player.Find("Lockpick").transform.localPosition.x);
		// Once bought, the same button loads the Game scene in hardcore mode instead of reopening
		// the purchase screen.
		Do("tap ButtonHardcoreMode");
		Assert.Equal("Game", Application.loadedLevelName);
		Assert.Equal(Enums.GameType.Hardcore, Util.gameType);
	}
}
