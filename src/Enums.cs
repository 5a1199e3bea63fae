/*
 * Groups the game's shared enumerations and constant sets in one holder class. They cover screens
 * and GUI layers, store items, coins, sounds, missions, buttons, storage keys, analytics event
 * names and tutorial states. An enum ending in TOTAL has its real members numbered from 0 without
 * gaps, so TOTAL equals their count; Layer.TOTAL is 33 for layers 0 to 32. TutorialAlreadySeen is
 * the one Flags enum, with one bit per tutorial so several fit in one int. System is imported for
 * the Flags attribute.
 */
using System;

public class Enums {

	public enum eAnchorTypes {
		Top,
		Bottom,
		Left,
		Right
	}
	
	/// <summary>
	/// Type of the screen to showing
	/// </summary>
	
	public enum Scene {
		/// <summary>
		/// Logo is pinned to 0 and the rest count up from it, so TOTAL is 6 and can size an array
		/// indexed by scene.
		/// </summary>
		Logo = 0,
		Intro,
		MainMenu,
		Loading,
		Game,
		GameOver,
		TOTAL /* != Scene */
	}
	
	/// <summary>
	/// Which type of layer we need to show
	/// </summary>
	
	public enum Layer {
		/// <summary>
		/// Every layer has an explicit number, so reordering the lines changes no value; TOTAL is
		/// one past AnimCannon's 32.
		/// </summary>
		FacebookLogin = 0,
		MainMenu = 1,
		PrePlay = 2,
		GameOver = 3,
		Pause = 4,
		GameGUI = 5,
		PopupTwitter = 6,
		PopupFacebook = 7,
		LogoBest = 8,
		Keyboard = 9,
		Store = 10,
		StoreOnlyCoins = 11,
		AnimCatMouse = 12,
		AnimMissile = 13,
		AnimMissileGuided = 14,
		AnimTrapCat = 15,
		AnimCatDisguised = 16,
		MessageBox = 17,
		Settings = 18,
		Score = 19,
		SecondChance = 20,
		BuyHardcoreMode = 21,
		BuyKidMode = 22,
		NewHighScore = 23,
		SettingsInGame = 24,
		Intro = 25,
		AnimDynamite = 26,
		Credits = 27,
		IntroAnimation = 28,
		Mission = 29,
		AnimZigzag = 30,
		AnimSword = 31,
		AnimCannon = 32,
		TOTAL = 33
	}
	
	/// <summary>
	/// Which type of items we can buy in store
	/// </summary>
	
	public enum StoreItems {
		/// <summary>
		/// Explicit values 0 to 24, so TOTAL, left implicit, becomes 25.
		/// </summary>
		BetterLuck = 0,
		SlowCoins = 1,
		HardcoreMode = 2,
		ExtraHeart = 3,
		PackCoin1 = 4,
		PackCoin2 = 5,
		PackCoin3 = 6,
		FreeCoins = 7,
		PackCoin = 8,
		CoinValue = 9,
		SurvivalMode = 10,
		PowerGoldenCat = 11,
		PowerSuperMouse = 12,
		PowerCatFrenzy = 13,
		DoubleCoins = 14,
		SecondChance = 15,
		Atomic = 16,
		HardcoreModeCoin = 17,
		HardcoreModeSkill = 18,
		Sword = 19,
		Bomb = 20,
		Cannon = 21,
		SkipMission1 = 22,
		SkipMission2 = 23,
		SkipMission3 = 24,
		TOTAL
	}
	
	/// <summary>
	/// Consumable is 0; NonConsumable is 1 and Upgradable 2.
	/// </summary>
	public enum StoreItemType {
		Consumable = 0,
		NonConsumable,
		Upgradable
	}

	/// <summary>
	/// Six coin kinds, 0 to 5, with no TOTAL entry.
	/// </summary>
	public enum CoinType {
		Normal = 0,
		OrangeCoinDuplicate,
		RedCoinTriplicate,
		PurpleCoinQuadruplicate,
		RedCoin20,
		RedCoin30
	}
	
	/// <summary>
	/// Which type of animations we have
	/// </summary>
	
	public enum AnimationNames {
		/// <summary>
		/// Five animations, 0 to 4, with TOTAL 5. Their numbers do not match Layer's: CatMouseAnim
		/// is 0 while Layer.AnimCatMouse is 12.
		/// </summary>
		CatMouseAnim = 0,
		MissileAnim,
		MissileGuidedAnim,
		TrapCatAnim,
		CatDisguisedAnim,
		TOTAL
	}
	
	public enum CoinBehaviour {
		Normal = 0,
		A,
		B
	}
	
	/// <summary>
	/// Disabled is 0, so it is the default value of a SurvivalType field.
	/// </summary>
	public enum SurvivalType {
		Disabled = 0,
		Duplicate
	}
	
	/*
		 * Types of musics
		 */
		
		public enum Musics {
			/// <summary>
			/// Numbered from MainMenu 0 to Intro 9, with TOTAL 10; inserting a member shifts every
			/// later value.
			/// </summary>
			MainMenu,
			InGame,
			InGameHalloween,
			Power,
			HardcoreMode,
			KidMode,
			OnFire,
			InGame2,
			InGame2Halloween,
			Intro,
			TOTAL
		} 
		
		/*
		 * Sounds type
		 */
		
		public enum MusicSound {
			Music,
			Sound
		}
		
		/// <summary>
		/// Values follow list order: Miss sits between Combo6 (17) and Combo7, making Combo7 19;
		/// TOTAL is 36.
		/// </summary>
		public enum SoundEffects {
			ExplosionOnFire,
			ExplosionNormal,
			GameOver,
			Cat,
			Mouse,
			Firework,
			Life,
			Coin,
			GoldenCat,
			MissileExplosion,
			TrapCat,
			TapToPlay,
			Combo1,
			Combo2,
			Combo3,
			Combo4,
			Combo5,
			Combo6,
			Miss,
			Combo7,
			Combo8,
			Click,
			LifeMiss,
			ComboHC1,
			ComboHC2,
			ComboHC3,
			ComboHC4,
			ComboHC5,
			ComboHC6,
			ComboHC7,
			ComboHC8,
			FatZombie,
			ZigZag,
			Armored,
			Sword,
			SwordMissile,
			TOTAL
		}
		
		/// <summary>
		/// NULL is an ordinary member with value 3, not a null reference; a GameType variable
		/// cannot be null.
		/// </summary>
		public enum GameType {
			Normal,
			Hardcore,
			Kid,
			NULL
		}
		
		/// <summary>
		/// White is 0 and each color counts up to Red at 5.
		/// </summary>
		public enum ColorOnStreak {
			White = 0, 
			Yellow1, 
			Yellow2,
			Orange1,
			Orange2,
			Red
		}
		
		public enum MouseDownAction {
			Missile,
			Touch,
			Atomic,
			Life,
			Sword,
			Cannon,
			Bomb
		}
		
		/// <summary>
		/// Keys used to save on the hard disk
		/// </summary>
		
		public enum StorageKey {
			/// <summary>
			/// All values are implicit, from NewGame 0 to AndroidLocalHighscore 60, so TOTAL is 61;
			/// a key inserted before TOTAL's neighbours renumbers every later key.
			/// </summary>
			NewGame = 0,
			Music,
			Points, 
			Names,
			Year,
			Month,
			Day,
			DateFirstTime,
			Advertising,
			Coins,
			CoinType,
			DoubleCoins,
			SlowCoins,
			HardcoreMode,
			ExtraHeart,
			SecondChance,
			TutorialCatMouse,
			TutorialMissile,
			TutorialMissileGuided,
			TutorialTrap,
			TutorialCatDisguised,
			TutorialCoin,
			TutorialAlreadySeen,
			Survival,
			PowerGoldenCat,
			PowerSuperMouse,
			PowerCatFrenzy,
			HardcoreActive,
			BetterLuck,
			KidMode,
			SoundEffect,
			Atomic,
			Rated,
			TutorialDynamite,
			Got10dynamites,
			CannonActive,
			SwordActive,
			BombActive,
			TutorialFatZombie,
			TutorialZigZag,
			TutorialArmored,
			WeaponSword,
			WeaponBomb,
			WeaponCannon,
			Missions,
			MissionsLevel,
			FirstTimePlayed,
			ReceivedIncentivize,
			PushNotifications,
			TutorialSword,
			TutorialHeart,
			TutorialPandora,
			TutorialCannon,
			Got10cannons,
			AmountOfPlays,
			ArmoredGuyUnlocked,
			ArmoredGuyActive,
			PumpkinZombieUnlocked,
			PumpkinZombieActive,
			NakedGuyUnlocked,
			AndroidLocalHighscore,
			TOTAL
		}
		
		/// <summary>
		/// With Flags, ToString lists combined names: TutoMissile | TutoTrap prints "TutoMissile,
		/// TutoTrap".
		/// </summary>
		[Flags]
		public enum TutorialAlreadySeen {
			/// <summary>
			/// Each later member is its own bit, from 1 up to 0x80, so all eight fit in the low
			/// byte; None (0) means no bit is set.
			/// </summary>
			None = 0,
			TutoCatMouse = 1,
			TutoMissile = 2,
			TutoMissileGuided = 4,
			TutoTrap = 8,
			TutoCatDisguised = 0x10,
			TutoZigZag = 0x20,
			TutoFatZombie = 0x40,
			TutoArmored = 0x80
		}
		
		/// <summary>
		/// Type of scenes that we will send on the time event
		/// </summary>
		
		public enum SceneTimeEvent {
			/// <summary>
			/// TOTAL is 2, the count of MainMenu and InGame.
			/// </summary>
			MainMenu = 0,
			InGame,
			TOTAL
		}
		
		/// <summary>
		/// Type of stuffs that we will send on the flurry
		/// </summary>
		
		public enum FlurryStrings {
			/// <summary>
			/// Implicit values from 0 and no TOTAL; a member added anywhere but the end renumbers
			/// all those after it.
			/// </summary>
			ShowFacebookLogin = 0, 
			LogOnFacebook,
			LogOnFacebookNotNow,
			LogOnFacebookSettings,
			LogOnFacebookGameOver,
			LogOutFacebookSettings,
			LogOnFacebookGameOverNotNow,
			InviteFriends,
			ShowRatePopup,
			RateYes,
			RateNo,
			DisableTutorialCatMouse,
			DisableTutorialMissile,
			DisableTutorialMissileGuided,
			DisableTutorialTrapCat,
			DisableTutorialCatDisguised,
			SawTutorialCatMouse,
			SawTutorialMissile,
			SawTutorialMissileGuided,
			SawTutorialTrapCat,
			SawTutorialCatDisguised,
			LostAtWave,
			KillerWaveLast,
			KillerWavePenultimate,
			ShowHardcoreLayer,
			BuyHardcoreMode,
			ReallyBuyHardcoreMode,
			SkipHardcoreMode,
			ShowKidMode,
			BuyKidMode,
			ReallyBuyKidMode,
			SkipKidMode,
			FacebookShare,
			BuyAtomic,
			BuyBetterLuck,
			BuyCoinValue,
			BuyDoubleCoins,
			BuyExtraHeart,
			BuyCoinPack1,
			BuyCoinPack2,
			BuyCoinPack3,
			BuyCoinPack4,
			BuyCatFrenzy,
			BuyGoldenCat,
			BuySuperMouse,
			BuySecondChance,
			BuySurvivalMode,
			ClickStoreAtomic,
			ClickStoreBetterLuck,
			ClickStoreCoinValue,
			ClickStoreDoubleCoins,
			ClickStoreExtraHeart,
			ClickStoreCoinPack1,
			ClickStoreCoinPack2,
			ClickStoreCoinPack3,
			ClickStoreCoinPack4,
			ClickStoreCatFrenzy,
			ClickStoreGoldenCat,
			ClickStoreSuperMouse,
			ClickStoreSecondChance,
			ClickStoreSurvival,
			UsedDinamite,
			LayerMainMenu,
			LayerGameOver,
			LayerPause,
			LayerStore,
			LayerStoreOnlyCoins,
			LayerSettings,
			LayerScore,
			LayerSettingsInGame,
			LayerGame,
			CoinsPerMatch,
			ClickHardcoreCoin,
			BuyHardcoreCoin,
			UnlockedHardcoreModeBySkill,
			CBFailInterstitial,
			CBClickInterstitial,
			CBCloseInterstitial,
			CBFailToLoadMoreApps,
			CBFinishMoreApps,
			PointsPerMatch,
			ClickStoreSword,
			ClickStoreBomb,
			ClickStoreCannon,
			BuySword,
			BuyBomb,
			BuyCannon,
			DisableTutorialFatZombie,
			DisableTutorialZigZag,
			DisableTutorialArmored,
			SawTutorialZigzag,
			ClickStoreSkipMission1,
			ClickStoreSkipMission2,
			ClickStoreSkipMission3,
			DisableTutorialSword,
			SawTutorialDynamite,
			SawTutorialCannon,
			SawTutorialSword,
			BuySkipMission1,
			BuySkipMission2,
			BuySkipMission3,
			TouchedGameOverArmoredGuy,
			TouchedShopArmoredGuy,
			TouchedGameOverArmoredGuyAndBoughtPack,
			TouchedShopArmoredGuyAndBoughtPack,
			TouchedGameOverPumpkinZombie,
			TouchedGameOverPumpkinZombieAndBoughtPack,
			Chartboost_DidShowAd,
			Chartboost_DidFailToShowAd
		}
		
		public enum Missions {
			/// <summary>
			/// 51 missions in list order, from 0 up to Score1000000Points at 50, with no TOTAL
			/// entry.
			/// </summary>
			Score1000Points = 0,
			Get20Coins,
			Get1Box,
			Kill50Zombies,
			EnteredHardcoreMode,
			Buy1Dynamite,
			Let50Humans,
			Kill5Missiles,
			Buy1Double,
			Use3Dynamite,
			Score50000Points,
			Buy1Weapon,
			Kill3Dolls,
			Kill5Bitten,
			Buy1Lucky,
			Get150Coins,
			Get3Boxes,
			Buy1Second,
			Kill100Zombies,
			Kill10UsingMissile,
			Buy5Dynamites,
			Use3Lucky,
			Score100000Points,
			Buy3Double,
			Use10Dynamites,
			Kill100UsingSword,
			Buy3Lucky,
			Get2000Coins,
			Get5Boxes,
			Buy3Second,
			Kill50Zigzag,
			Let100Humans,
			Buy10Dynamites,
			Kill20Missiles,
			Kill40UsingCannon,
			Score200000points,
			Kill10Dolls,
			Kill20Bitten,
			Get500Coins,
			Get7Boxes,
			Kill100Zigzag,
			Kill30UsingMissile,
			Use3Double,
			Score500000Points,
			Get3000Coins,
			Kill200UsingSword,
			Kill20Dolls,
			Kill200Zigzag,
			Kill500Zombies,
			Kill100UsingCannon,
			Score1000000Points
		}
		
		public enum ButtonType {
			/// <summary>
			/// Only InGame_Atomic is pinned, to 0; the rest count up in list order.
			/// </summary>
			InGame_Atomic = 0,
			Score_Back,
			StoreCoin_Back,
			MessageBox_Ok,
			Tutorial_Continue,
			Facebook,
			GoToScene,
			MainMenu_HardcoreCheckbox,
			MainMenu_HardcoreMode,
			Store_ItemBetterLuck,
			Store_ItemSlowCoins,
			Store_ItemHardcoreMode,
			Store_ItemExtraHeart,
			Store_ItemPackCoin1,
			Store_ItemPackCoin2,
			Store_ItemPackCoin3,
			Store_ItemFreeCoins,
			Store_ItemPackCoin,
			Store_ItemCoinValue,
			Store_ItemSurvivalMode,
			Store_ItemPowerGoldenCat,
			Store_ItemPowerSuperMouse,
			Store_ItemPowerCatFrenzy,
			Menu,
			ModalPopup_Cancel,
			Next,
			NextWave,
			NoAds,
			FacebookLogin_NotNow,
			InGame_Pause,
			MainMenu_Play,
			Pause_Quit,
			Ranking,
			ResetTutorial,
			GameOver_PlayAgain,
			GameOver_Score,
			SecondChance_Buy,
			GameOver_Settings,
			Skip,
			Settings_Music,
			StatusShopOk,
			GameOver_Store,
			StoreItem,
			Test,
			Twitter,
			ModalPopup_No,
			ModalPopup_Ok,
			ModalPopup_Yes,
			SecondChance_Quit,
			MainMenu_Score,
			MainMenu_Settings,
			MainMenu_Store,
			Pause_Resume,
			Settings_Back,
			Store_Back,
			Score_ThisWeek,
			Score_AllTime,
			NewHighScore_Skip,
			FriendPassed_Skip,
			HardcoreMode_Skip,
			HardcoreMode_Buy,
			ChallengeCompleted_Skip,
			Challenge_Skip,
			Settings_ResetTutorial,
			Store_ItemDoubleCoins,
			Pause_Settings,
			Pause_Restart,
			GameOver_MainMenu,
			MainMenu_KidMode,
			KidMode_Skip,
			KidMode_Buy,
			Store_ItemSecondChance,
			Settings_Sound,
			Store_ItemAtomic,
			FacebookLogin_Login,
			Score_InviteFriends,
			Settings_LoginLogout,
			MainMenu_GameCenter,
			GameOver_GameCenter,
			Store_ItemPackCoin4,
			NewHighScore_Share,
			Intro_Skip,
			InGame_AtomicTutorial,
			HardcoreMode_BuyCoin,
			HardcoreMode_BuySkill,
			MainMenu_MoreApps,
			Pause_SoundEffects,
			Pause_Music,
			Settings_GameCenter,
			Settings_Scores,
			Settings_Credits,
			Credits_Back,
			InGame_Cannon,
			Store_ItemSword,
			Store_ItemBomb,
			Store_ItemCannon,
			MainMenu_Missions,
			Mission_Close,
			Mission_Skip1,
			Mission_Skip2,
			Mission_Skip3,
			GameOver_Missions,
			Pause_Missions,
			InGame_CannonTutorial,
			Store_RestorePurchases,
			GameOver_ArmoredGuy,
			GameOver_ActivateArmor,
			Store_ArmoredGuy,
			GameOver_PumpkinZombie
		}
		
		public enum ItemStateType {
			/// <summary>
			/// Subindo 0 to Parado 3 with TOTAL 4; VeiculoStateType repeats these four names and
			/// values, but puts InPool at 4 where this enum has TOTAL.
			/// </summary>
			Subindo = 0,
			Mudando,
			Descendo,
			Parado,
			TOTAL
		}
		
		public enum VeiculoType {
			/// <summary>
			/// Three kinds, 0 to 2.
			/// </summary>
			Gato = 0,
			Missil,
			Rato
		}
		
		public enum VeiculoStateType {
			Subindo = 0,
			Mudando,
			Descendo,
			Parado,
			InPool
		}
		
		public enum LockpickType {
			HardcoreMode = 0,
			KidMode
		}
		
		/// <summary>
		/// Weapon types
		/// </summary>
		
		public enum WeaponType {
			/// <summary>
			/// Nothing is 0, so it is the default value of a WeaponType field.
			/// </summary>
			Nothing = 0,
			Sword,
			Bomb
		}
		
		/// <summary>
		/// Types of message from the second chance
		/// </summary>
		
		public enum SecondChanceType {
			/// <summary>
			/// TOTAL is 3, counting Before, During and After.
			/// </summary>
			Before = 0, 
			During, 
			After,
			TOTAL
		}
		
		/// <summary>
		/// Coin kinds unlocked in the store, as stored by StorageManager (0 to 5); switched on as
		/// int, so these are constants rather than an enum.
		/// </summary>
		public class CoinTypeState {
			public const int Coin = 0;
			public const int Moeda_10por = 1;
			public const int Moeda_10por_Vermelha_5por = 2;
			public const int Moeda_10por_Vermelha_10por_Roxa_5por = 3;
			public const int Moeda_10por_Vermelha_20por_Roxa_5por = 4;
			public const int Moeda_10por_Vermelha_30por_Roxa_5por = 5;
		}
		
		/// <summary>
		/// Stored tutorial and option states are 0 or 1; these name the 1 that each caller
		/// compares with.
		/// </summary>
		public enum FirstTutorialPlayState {
			/// <summary>
			/// No member names 0, yet 0 is the default of every enum; a stored 0 cast to this type
			/// or to the three enums below compares unequal to the named 1.
			/// </summary>
			PLAY = 1
		}
		
		public enum TutorialCondition {
			InProgress = 1
		}
		
		public enum TutorialStates {
			Clonado = 1
		}
		
		public enum OptionsState {
			On = 1
		}
}
