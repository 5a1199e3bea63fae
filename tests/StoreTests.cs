/*
 * Checks the store the player sees: rows listed in ItemList's order, a list that scrolls by touch
 * without flinging, one row open at a time, and prices charged as shown up to each row's cap. It
 * also covers half-price promotions chosen by mission level, the refusal when coins run short, and
 * the game-over badge that counts affordable rows. The three arrays sort the rows by how buying
 * ends: an upgrade maxes out, a one-time item is already owned, and stock runs out of room.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The store: the rows StoreItemCreator builds from ItemList, scrolled by ContainerItems,
/// opened and bought through their buy button; the game-over badge of affordable items.
/// </summary>
public class StoreTests : PlayTest
{
	/// <summary>
	/// Upgrades allow three purchases, and afterwards the price shows "---".
	/// </summary>
	static readonly string[] Upgrades = { "SWORD", "PRECIOUS COINS", "GOLDEN ZOMBIE", "SUPER HUMAN", "ZOMBIE FRENZY" };
	/// <summary>
	/// CANNON and DYNAMITE stop at 10; the other three have no cap that this test reaches.
	/// </summary>
	static readonly string[] Stock = { "CANNON", "DYNAMITE", "DOUBLE COINS", "LUCKY CHARM", "SECOND CHANCE" };
	/// <summary>
	/// One purchase each, then "ALREADY".
	/// </summary>
	static readonly string[] Once = { "EXTRA HEART", "SURVIVAL MODE" };

	[Fact]
	public void ListOfEveryItem_ScrollsBySwipe_OpensOneRowAtATime_ByItsPlaceOnTheScreen()
	{
		StartWith(s => s.SetAmountCoins(2500));
		Do("tap ButtonStore");
		// Rows are compared by the order FindObjectsOfType returns them, which must match
		// ItemList's order.
		var titles = Object.FindObjectsOfType<StoreItemMonobehaviour>().Select(r => Shown(r, "TextTitle")).ToArray();
		Assert.Equal(ItemList.Instance.storeItems.Select(i => i.TextTitle), titles);
		Assert.Contains("TextTitle: SWORD", Screen);
		// A finger that stops before its release leaves the list where it stopped.
		var list = Object.FindObjectsOfType<ContainerItems>().Single().transform;
		Engine.QueueTouch(new Vector2(160, 240), TouchPhase.Began);
		// At step k the finger sits 5·min(k,10) + k%2 above the start: 246 at k = 1, 290 at k =
		// 10, then 291, 290, 291... up to 290 at k = 20. So it stops moving, apart from a 1-pixel
		// jitter, well before it is released at 290.
		for (int k = 1; k <= 20; k++) { Engine.Step(); Engine.QueueTouch(new Vector2(160, 240 + 5 * System.Math.Min(k, 10) + k % 2), TouchPhase.Moved); }
		Engine.Step();
		float stopped = list.localPosition.y;
		Engine.QueueTouch(new Vector2(160, 290), TouchPhase.Ended);
		Do("wait 2");
		// With no speed at release, the list stays where it stopped, to two decimal places.
		Assert.Equal(stopped, list.localPosition.y, 2);

		// A swipe from row 8 to row 1 scrolls SWORD off the screen.
		Do("swipe StoreItem 8 StoreItem 1");
		Do("wait 2");
		Assert.DoesNotContain("TextTitle: SWORD", Screen);
		Assert.DoesNotContain(Object.FindObjectsOfType<StoreItemMonobehaviour>(), r => r.isOpen); // a drag is no tap
		// Substring(13) drops the two spaces and "TextTitle: ". The index of a title in this list
		// is the row number the tap uses.
		var shown = Screen.Split('\n').Where(l => l.StartsWith("  TextTitle: ")).Select(l => l.Substring(13)).ToList(); // the first is the screen's own
		Do("tap StoreItem " + shown.IndexOf("EXTRA HEART"));
		Assert.Contains("PERMANENTLY INCREASES", Shown(Row("EXTRA HEART"), "TextDescription"));
		Do("tap StoreItem " + shown.IndexOf("SURVIVAL MODE"));
		Assert.True(Row("SURVIVAL MODE").isOpen);
		Assert.False(Row("EXTRA HEART").isOpen);
		// Opening a second row closes the first, and a closed row shows no description.
		Assert.Null(Shown(Row("EXTRA HEART"), "TextDescription"));
		Do("tap IconBuy");
		// 2500 coins buys SURVIVAL MODE and leaves 0.
		Assert.Equal(0, Coins);
		Assert.Equal(1, StorageManager.Instance.GetSurvivalState());
	}

	[Fact]
	public void EveryRowChargesThePriceItShows_UpToItsCap()
	{
		StartWith(s => s.SetAmountCoins(100000));
		Do("tap ButtonStore");
		foreach (var title in Upgrades.Concat(Stock).Concat(Once))
		{
			bool capped = Upgrades.Contains(title) || Once.Contains(title) || title == "CANNON" || title == "DYNAMITE";
			// Purchase count per row: 3 for an upgrade, 1 for a one-time item, 10 for CANNON and
			// DYNAMITE, and 2 for other stock, which skips the cap check. For example, DOUBLE
			// COINS is bought twice and then the loop moves on.
			for (int i = Upgrades.Contains(title) ? 3 : Once.Contains(title) ? 1 : capped ? 10 : 2; i > 0; i--)
			{
				// The price is read from the row before each purchase, so it is the shown price
				// that must be charged, even when it changes by level.
				int before = Coins, price = int.Parse(Shown(Row(title), "TextPrice"));
				Buy(title);
				Assert.Equal("CameraStore", Top);
				Assert.Equal(before - price, Coins);
				Assert.Contains("TextCoins: " + Coins, Screen);
			}
			if (!capped) continue;
			int coins = Coins;
			Buy(title);
			// Buying past the cap brings a message that depends on the kind of row and charges
			// nothing.
			Assert.Contains(Upgrades.Contains(title) ? "MAXIMUM / UPGRADE" : Once.Contains(title) ? "ALREADY" : "MAXIMUM QUANTITY", Screen);
			// Some of these popups offer Cancel and others only Ok, so the test taps whichever is
			// there.
			Do(Screen.Contains("CANCEL") ? "tap ButtonCancel" : "tap ButtonOk");
			Assert.Equal("CameraStore", Top);
			Assert.Equal(coins, Coins);
			// Maxed upgrades and owned items show "---", while CANNON and DYNAMITE keep showing a
			// price.
			if (title != "CANNON" && title != "DYNAMITE") Assert.Equal("---", Shown(Row(title), "TextPrice"));
		}
		var s = StorageManager.Instance;
		Assert.Equal(new[] { 3, 3, 3, 3, 3 }, new[] { s.GetWeaponSwordState(), s.GetCoinTypeState(), s.GetPowerGoldenCatState(), s.GetPowerSuperMouseState(), s.GetPowerCatFrenzyState() });
		Assert.Equal(new[] { 10, 10, 10, 10, 2, 1, 1 }, new[] { s.GetAmountCannon(), s.GetAmountAtomic(), s.GetAmountDoubleCoins(), s.GetAmountBetterLuck(), s.GetAmountSecondChance(), s.GetExtraHeartState(), s.GetSurvivalState() });
	}

	/// <summary>
	/// Each case sets a mission level and names a row that must show and charge the given half
	/// price, with its promotion icon on.
	/// </summary>
	[Theory]
	[InlineData(11, "SWORD", 175)]
	[InlineData(12, "CANNON", 62)]
	[InlineData(5, "EXTRA HEART", 1250)]
	[InlineData(14, "LUCKY CHARM", 62)]
	public void MissionLevelPromotion_ShowsAndChargesHalfPrice(int level, string title, int price)
	{
		StartWith(s => { s.SetAmountCoins(3000); s.SetMissionsLevel(level); });
		Do("tap ButtonStore");
		Assert.Equal(price.ToString(), Shown(Row(title), "TextPrice"));
		Assert.True(Row(title).transform.FindChild("IconPromotion").gameObject.active);
		Buy(title);
		Assert.Equal(3000 - price, Coins);
	}

	[Fact]
	public void NotEnoughCoins_SaysSo_ChargesNothing_AndCancelGoesBack()
	{
		// 349 coins is not enough for the first SWORD level, so the purchase is refused and
		// nothing is saved.
		StartWith(s => s.SetAmountCoins(349));
		Do("tap ButtonStore");
		Buy("SWORD");
		Assert.Equal("ModalPopupWithButton", Top);
		Assert.Contains("YOU DON'T HAVE / ENOUGH COINS.", Screen);
		Do("tap ButtonCancel");
		Assert.Equal("CameraStore", Top);
		Assert.Equal(349, Coins);
		Assert.Equal(0, StorageManager.Instance.GetWeaponSwordState());
	}

	[Theory]
	[InlineData(0)]
	[InlineData(300)]
	public void GameOverBadge_CountsTheRowsTheCoinsCanBuy(int coins)
	{
		StartWith(s => { s.SetAmountCoins(coins); s.SetFirstTimePlayed(0); s.SetExtraHeartState(1); });
		Do("tap ButtonPlay");
		LoseMatch();
		var badge = Player.Find("TextAmountItem");
		// The badge can be absent, and then shown is null, as expected with 0 coins.
		string shown = badge == null ? null : badge.GetComponent<tk2dTextMesh>().shownText;
		Do("tap ButtonStore");
		// Counts rows whose price parses, which skips "---", and is at most the coins.
		int affordable = Object.FindObjectsOfType<StoreItemMonobehaviour>().Count(r => { int p; return int.TryParse(Shown(r, "TextPrice"), out p) && p <= coins; });
		Assert.Equal(coins == 0 ? null : affordable.ToString(), shown);
		// With 300 coins, eleven rows are within reach and the badge shows 11.
		Assert.Equal(coins == 0 ? 0 : 11, affordable);
	}
}
