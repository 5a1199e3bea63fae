using UnityEngine;

/// <summary>
/// Scene object of the GameOver scene ("AddGameOverLayerAndSubmitScore"). On start it records the
/// match score (local ranking, high score and, when signed in, the leaderboard) and opens the
/// first screen: the new high score one, or else the game-over one and the review prompt. It also
/// counts the store items the player can afford, for the badge on the game-over screen.
/// </summary>
public class AddGameOverLayer : MonoBehaviour
{
	#region CONST/STATIC VARS

	private static readonly string LEADERBOARD_ID = Constantes.BOUNTY ? "YOUR_LEADERBOARD_ID_BOUNTY" : "YOUR_LEADERBOARD_ID";

	#endregion // CONST/STATIC VARS

	#region METHODS

	void Start()
	{
		StorageManager storage = StorageManager.Instance;
		// The score as the game-over screen shows it: doubled in hardcore mode.
		int score = Util.gameType == Enums.GameType.Hardcore ? Util.Points * 2 : Util.Points;

		storage.AddPointsRanking(score);
		SubmitScore(score);

		if (score > storage.GetHighScore())
		{
			storage.SetHighScore(score, StorageManager.SaveMode.Normal);
			// Its skip button opens the game-over screen (ButtonManager.NewHighScore_Skip). Pushed
			// here, as AddLayer(NewHighScore) would remove a top layer the new scene does not have.
			LayerManager.InsertLayer(LayerManager.Count, "CameraNewHighScore", Resources.Load("Cameras/Camera-NewHighscore") as GameObject, true);
		}
		else
		{
			// The first game over keeps the store tutorial, as NewHighScore_Skip does.
			MainManager.Instance.AddGameOverLayer(storage.GetFirstTimePlayed() != 1);
			// Then the review prompt, as after the new high score one.
			ButtonManager.Instance.TryAddReviewPopup();
		}
	}

	/// <summary>
	/// Number of store items the coins can buy right now, priced as the store prices them (mission
	/// level promotions included) and skipping items at their cap, maxed or already owned.
	/// </summary>
	public int AmountOfItemPlayerCanBuy()
	{
		int coins = CurrencyManager.Instance.GetAmountCoins();
		int amount = 0;

		foreach (StoreItem item in ItemList.Instance.storeItems)
		{
			int price = PriceNow(item);
			if (price >= 0 && price <= coins)
				amount++;
		}
		return amount;
	}

	/// <summary>
	/// The price the store asks now for the item, or -1 when it cannot be bought now.
	/// </summary>
	private int PriceNow(StoreItem item)
	{
		StorageManager storage = StorageManager.Instance;
		int price;

		switch (item.Item)
		{
			// Upgrades: the owned level picks the price, up to three levels.
			case Enums.StoreItems.Sword:
				price = UpgradePrice(item, storage.GetWeaponSwordState());
				break;
			case Enums.StoreItems.CoinValue:
				price = UpgradePrice(item, storage.GetCoinTypeState());
				break;
			case Enums.StoreItems.PowerGoldenCat:
				price = UpgradePrice(item, storage.GetPowerGoldenCatState());
				break;
			case Enums.StoreItems.PowerSuperMouse:
				price = UpgradePrice(item, storage.GetPowerSuperMouseState());
				break;
			case Enums.StoreItems.PowerCatFrenzy:
				price = UpgradePrice(item, storage.GetPowerCatFrenzyState());
				break;

			// Weapons in stock: no more than 10 held.
			case Enums.StoreItems.Cannon:
				price = storage.GetAmountCannon() < 10 ? item.TextPrice[0] : -1;
				break;
			case Enums.StoreItems.Atomic:
				price = storage.GetAmountAtomic() < 10 ? item.TextPrice[0] : -1;
				break;

			// Bought once.
			case Enums.StoreItems.ExtraHeart:
				price = storage.GetExtraHeartState() < 1 ? item.TextPrice[0] : -1;
				break;
			case Enums.StoreItems.SurvivalMode:
				price = storage.GetSurvivalState() < 1 ? item.TextPrice[0] : -1;
				break;

			// Skips are priced by the current mission and only sold while it is open.
			case Enums.StoreItems.SkipMission1:
				return SkipMissionPrice(0);
			case Enums.StoreItems.SkipMission2:
				return SkipMissionPrice(1);
			case Enums.StoreItems.SkipMission3:
				return SkipMissionPrice(2);

			default:
				price = item.TextPrice[0];
				break;
		}

		if (price > 0 && IsInPromotion(item.Item, storage.GetMissionsLevel()))
			price = price / 2;
		return price;
	}

	private int UpgradePrice(StoreItem item, int state)
	{
		return state < 3 ? item.TextPrice[state] : -1;
	}

	private int SkipMissionPrice(int missionInLevel)
	{
		int index = StorageManager.Instance.GetMissionsLevel() * 3 + missionInLevel;
		if (MissionManager.Instance == null || index >= MissionManager.MISSIONS.Count)
			return -1;

		Mission mission = MissionManager.MISSIONS[index];
		return MissionManager.Instance.missionsStatus[index] < mission.Total ? mission.Price : -1;
	}

	/// <summary>
	/// The mission levels on which the store sells the item at half price.
	/// </summary>
	private bool IsInPromotion(Enums.StoreItems item, int missionsLevel)
	{
		switch (item)
		{
			case Enums.StoreItems.BetterLuck:      return missionsLevel == Constantes.LevelPromotion.LUCKY_CHARM_1 || missionsLevel == Constantes.LevelPromotion.LUCKY_CHARM_2;
			case Enums.StoreItems.Atomic:          return missionsLevel == Constantes.LevelPromotion.DYNAMITES_1 || missionsLevel == Constantes.LevelPromotion.DYNAMITES_2;
			case Enums.StoreItems.DoubleCoins:     return missionsLevel == Constantes.LevelPromotion.DOUBLE_COINS_1 || missionsLevel == Constantes.LevelPromotion.DOUBLE_COINS_2;
			case Enums.StoreItems.SecondChance:    return missionsLevel == Constantes.LevelPromotion.SECOND_CHANCE_1 || missionsLevel == Constantes.LevelPromotion.SECOND_CHANCE_2;
			case Enums.StoreItems.ExtraHeart:      return missionsLevel == Constantes.LevelPromotion.EXTRA_HEART;
			case Enums.StoreItems.SurvivalMode:    return missionsLevel == Constantes.LevelPromotion.SURVIVAL_MODE;
			case Enums.StoreItems.CoinValue:       return missionsLevel == Constantes.LevelPromotion.COIN_VALUE;
			case Enums.StoreItems.PowerCatFrenzy:  return missionsLevel == Constantes.LevelPromotion.ZOMBIE_FRENZY;
			case Enums.StoreItems.PowerSuperMouse: return missionsLevel == Constantes.LevelPromotion.POWER_HUMAN;
			case Enums.StoreItems.PowerGoldenCat:  return missionsLevel == Constantes.LevelPromotion.GOLDEN_ZOMBIE;
			case Enums.StoreItems.Sword:           return missionsLevel == Constantes.LevelPromotion.SWORD;
			case Enums.StoreItems.Cannon:          return missionsLevel == Constantes.LevelPromotion.CANNON;
			default:                               return false;
		}
	}

	/// <summary>
	/// Only a signed-in player reaches the leaderboard; the answer is not waited for.
	/// </summary>
	private void SubmitScore(int score)
	{
		if (!Social.localUser.authenticated)
			return;

		GameCenterLeaderboardFacade.Instance.Leaderboard = LEADERBOARD_ID;
		GameCenterLeaderboardFacade.Instance.SubmitScore(score);
	}

	#endregion // METHODS
}
