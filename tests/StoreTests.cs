using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The store: the rows StoreItemCreator builds from ItemList, scrolled by ContainerItems,
/// opened and bought through their buy button; the game-over badge of affordable items.
/// </summary>
public class StoreTests : PlayTest
{
	static readonly string[] Upgrades = { "SWORD", "PRECIOUS COINS", "GOLDEN ZOMBIE", "SUPER HUMAN", "ZOMBIE FRENZY" };
	static readonly string[] Stock = { "CANNON", "DYNAMITE", "DOUBLE COINS", "LUCKY CHARM", "SECOND CHANCE" };
	static readonly string[] Once = { "EXTRA HEART", "SURVIVAL MODE" };

	[Fact]
	public void ListOfEveryItem_ScrollsAndOpensOneRowAtATime()
	{
		Start();
		Do("tap ButtonStore");
		Assert.Equal("CameraStore", Top);
		var titles = Object.FindObjectsOfType<StoreItemMonobehaviour>().Select(r => Shown(r, "TextTitle")).ToArray();
		Assert.Equal(ItemList.Instance.storeItems.Select(i => i.TextTitle), titles);

		var list = Object.FindObjectsOfType<ContainerItems>().Single().transform;
		float top = list.localPosition.y;
		var from = Row("SECOND CHANCE").gameObject; // drag the list up by a finger on a row
		var p = LayerManager.GetLastLayer().Camera.WorldToScreenPoint(from.GetComponent<BoxCollider>().bounds.center);
		Engine.QueueTouch(new Vector2(p.x, p.y), TouchPhase.Began);
		for (int i = 1; i <= 10; i++) { Engine.Step(); Engine.QueueTouch(new Vector2(p.x, p.y + 12 * i), TouchPhase.Moved); }
		Engine.Step();
		Engine.QueueTouch(new Vector2(p.x, p.y + 120), TouchPhase.Ended);
		Do("wait 2");
		Assert.True(list.localPosition.y > top + 0.5f, "the list scrolled up");
		Assert.False(Row("SECOND CHANCE").isOpen, "a drag is no tap");

		TapAt(Row("EXTRA HEART").gameObject);
		Assert.Contains("PERMANENTLY INCREASES", Shown(Row("EXTRA HEART"), "TextDescription"));
		Assert.Contains("TextBuy: BUY", Screen);
		TapAt(Row("SURVIVAL MODE").gameObject);
		Assert.True(Row("SURVIVAL MODE").isOpen);
		Assert.False(Row("EXTRA HEART").isOpen);
		Assert.Null(Shown(Row("EXTRA HEART"), "TextDescription"));
	}

	[Fact]
	public void ARowIsTappedByItsPlaceOnTheScreen_AfterASwipe()
	{
		StartWith(s => s.SetAmountCoins(1000));
		Do("tap ButtonStore");
		Do("swipe StoreItem 8 StoreItem 1");
		Do("wait 2");
		var titles = Screen.Split('\n').Where(l => l.StartsWith("  TextTitle: ")).Select(l => l.Substring(13)).ToList();
		int place = titles.IndexOf("SKIP MISSION 1"); // the first title is the screen's own
		Assert.True(place > 0, "the swipe brought the row on the screen");
		Do("tap StoreItem " + place);
		Assert.True(Row("SKIP MISSION 1").isOpen);
		Do("tap IconBuy");
		Assert.Equal(900, Coins);
		Assert.Equal(MissionManager.MISSIONS[0].Total, MissionManager.Instance.missionsStatus[0]);
	}

	[Fact]
	public void EveryRowChargesThePriceItShows_UpToItsCap()
	{
		StartWith(s => s.SetAmountCoins(100000));
		Do("tap ButtonStore");
		foreach (var title in Upgrades.Concat(Stock).Concat(Once))
		{
			bool capped = Upgrades.Contains(title) || Once.Contains(title) || title == "CANNON" || title == "DYNAMITE";
			for (int i = Upgrades.Contains(title) ? 3 : Once.Contains(title) ? 1 : capped ? 10 : 2; i > 0; i--)
			{
				int before = Coins, price = int.Parse(Shown(Row(title), "TextPrice"));
				Buy(title);
				Assert.Equal("CameraStore", Top);
				Assert.Equal(before - price, Coins);
				Assert.Contains("TextCoins: " + Coins, Screen);
			}
			if (!capped) continue;
			int coins = Coins;
			Buy(title);
			Assert.Contains(Upgrades.Contains(title) ? "MAXIMUM / UPGRADE" : Once.Contains(title) ? "ALREADY" : "MAXIMUM QUANTITY", Screen);
			Do(Screen.Contains("CANCEL") ? "tap ButtonCancel" : "tap ButtonOk");
			Assert.Equal("CameraStore", Top);
			Assert.Equal(coins, Coins);
			if (title != "CANNON" && title != "DYNAMITE") Assert.Equal("---", Shown(Row(title), "TextPrice"));
		}
		var s = StorageManager.Instance;
		Assert.Equal(new[] { 3, 3, 3, 3, 3 }, new[] { s.GetWeaponSwordState(), s.GetCoinTypeState(), s.GetPowerGoldenCatState(), s.GetPowerSuperMouseState(), s.GetPowerCatFrenzyState() });
		Assert.Equal(new[] { 10, 10, 10, 10, 2, 1, 1 }, new[] { s.GetAmountCannon(), s.GetAmountAtomic(), s.GetAmountDoubleCoins(), s.GetAmountBetterLuck(), s.GetAmountSecondChance(), s.GetExtraHeartState(), s.GetSurvivalState() });
	}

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
		string shown = badge == null ? null : badge.GetComponent<tk2dTextMesh>().shownText;
		Do("tap ButtonStore");
		int affordable = Object.FindObjectsOfType<StoreItemMonobehaviour>().Count(r => { int p; return int.TryParse(Shown(r, "TextPrice"), out p) && p <= coins; });
		Assert.Equal(coins == 0 ? null : affordable.ToString(), shown);
		Assert.Equal(coins == 0 ? 0 : 11, affordable);
	}
}
