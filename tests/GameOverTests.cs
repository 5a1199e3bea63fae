/*
 * Drives the game from a saved file to the game-over screen through PlayTest's Player commands. It
 * checks the costume buttons, the review prompt, the missions and store buttons, and both ways of
 * unlocking hardcore. Each test begins with StartWith, so tutorials are closed and its progress is
 * saved before a second start on the same PlayerPrefs file. Saved results are read from
 * StorageManager, and what is shown is read from Top, Screen and sprite names.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The game-over screen's other buttons and the hardcore unlocks by score and by coins.
/// </summary>
public class GameOverTests : PlayTest
{
	/// <summary>
	/// Returns the name of the frame the named object's tk2dSprite currently shows, by indexing its
	/// spriteNames with its spriteId.
	/// </summary>
	static string Sprite(string name)
	{
		var sprite = GameObject.Find(name).GetComponent<tk2dSprite>();
		return sprite.spriteNames[sprite.spriteId];
	}

	[Fact]
	public void Costumes_LockedOnesLeadToTheCoinPacks_BoughtOnesSwitchAndAreSaved()
	{
		StartWith(s => s.SetFirstTimePlayed(0));
		Do("tap ButtonPlay");
		LoseMatch();
		Assert.Equal("ArmoredGuy", Sprite("ArmoredGuy")); // locked: the costume on offer
		Assert.Equal("PumpkinZombie", Sprite("Zombie"));
		// A costume that is still locked opens the coins-only store instead of switching.
		Do("tap ButtonArmoredGuy");
		Assert.Equal("CameraStoreOnlyCoins", Top);
		// Makes the billing plug-in answer purchases as paid; PlayTest.Dispose sets it back to
		// false so the next test starts unpaid.
		Unibiller.AnswerPaidForTests = true;
		Do("tap ButtonCoinPack3");
		// Three OK taps clear the popups that follow the coin pack purchase, and the two Back taps
		// then return to GameOver.
		for (int i = 0; i < 3; i++) Do("tap ButtonOk");
		Do("tap ButtonBack");
		Do("tap ButtonBack");
		Assert.Equal("GameOver", Top);

		// Once bought, the first tap takes the costume off (NakedGuy, cached flag false) and the
		// second puts it back on.
		Do("tap ButtonArmoredGuy");
		Assert.Equal("NakedGuy", Sprite("ArmoredGuy"));
		Assert.False(StorageManager.Instance.CachedArmoredGuyActive);
		Do("tap ButtonArmoredGuy");
		Assert.Equal("ArmoredGuy", Sprite("ArmoredGuy"));
		Do("tap ButtonPumpkinZombie");
		Assert.Equal("Zombie", Sprite("Zombie"));
		Assert.Equal("GameOver", Top);

		// Only the engine is reset: the PlayerPrefs file stays until Dispose, so the restart reads
		// the costume choices saved above.
		Engine.Reset();
		Start();
		Assert.True(StorageManager.Instance.CachedArmoredGuyActive);
		Assert.False(StorageManager.Instance.CachedPumpkinZombieActive);
	}

	[Theory]
	[InlineData(0)] // a new high score: asked after its screen
	[InlineData(100000)] // none: asked over the game-over screen
	public void ReviewPrompt_ComesAfterTheSecondPlay(int highScore)
	{
		StartWith(s => { s.SetFirstTimePlayed(0); s.SetHighScore(highScore, StorageManager.SaveMode.Normal); });
		Do("tap ButtonPlay");
		LoseMatch();
		Assert.Equal("GameOver", Top);
		Do("tap ButtonPlayAgain");
		// The second match must score at least one point before it is lost.
		TapZombies(() => SceneProperties.Instance.amountOfPoints > 0);
		LoseMatch();
		Assert.Contains("DO YOU LIKE THIS GAME? / PLEASE, RATE US!", Screen);
		Do("tap ButtonYes");
		Assert.Equal("GameOver", Top);
		// Yes stores a rate state of 1 and returns to the game-over screen.
		Assert.Equal(1, StorageManager.Instance.GetRateState());
	}

	[Fact]
	public void MissionsAndStore_OpenFromTheFirstGameOver_AndComeBack()
	{
		// Nothing is saved beyond the closed tutorials, so the store tutorial text shows at this
		// first game over.
		StartWith(s => { });
		Do("tap ButtonPlay");
		LoseMatch();
		Assert.Contains("TutorialStoreText: SPEND YOUR COINS IN THE STORE!", Screen);
		Do("tap ButtonMissions");
		Assert.Contains("layers: GameOver > CameraMission\n", Screen);
		Do("tap ButtonClose");
		Assert.Equal("GameOver", Top);

		Do("tap ButtonStore"); // the first time, coins for a double coins pack
		// This first visit leaves exactly 150 coins, which the double coins purchase below spends.
		Assert.Equal(150, Coins);
		Assert.Contains("StoreTutorialText", Screen);
		Buy("DOUBLE COINS");
		Assert.Contains("YOU BOUGHT A DOUBLE COINS PACK!", Screen);
		Do("tap ButtonOk");
		Assert.Equal("GameOver", Top);
		Assert.DoesNotContain("TutorialStoreText", Screen);
		// One pack gives five double coins.
		Assert.Equal(5, StorageManager.Instance.GetAmountDoubleCoins());
		Do("tap ButtonStore");
		Do("tap ButtonBack");
		Assert.Equal("GameOver", Top);
	}

	/// <summary>
	/// 500000 is an inclusive bound: one point less leaves the state at 0.
	/// </summary>
	[Theory]
	[InlineData(499999, 0)]
	[InlineData(500000, 1)]
	public void HardcoreUnlocksAtGameOver_ByAScoreOf500000(int score, int state)
	{
		StartWith(s => s.SetFirstTimePlayed(0));
		Do("tap ButtonPlay");
		// The score is set directly instead of being earned by taps.
		SceneProperties.Instance.amountOfPoints = score;
		LoseMatch();
		Assert.Equal(state, StorageManager.Instance.GetHardcoreModeState());
		Do("tap ButtonMainMenu");
		// On the main menu the Lockpick sits at x 1.5 when hardcore is unlocked and at 0.5 when it
		// is not.
		Assert.Equal(state == 1 ? 1.5f : 0.5f, Player.Find("Lockpick").transform.localPosition.x);
	}

	[Theory]
	[InlineData(4999, 0)]
	[InlineData(5000, 1)]
	public void HardcoreUnlocksFor5000Coins(int coins, int state)
	{
		StartWith(s => s.SetAmountCoins(coins));
		Do("tap ButtonHardcoreMode");
		Do("tap ButtonBuyCoin");
		Assert.Contains("PURCHASE / HARDCORE MODE?", Screen);
		Do("tap ButtonYes");
		Assert.Equal(state, StorageManager.Instance.GetHardcoreModeState());
		// With 5000 coins the balance drops to 0; with 4999 nothing is charged.
		Assert.Equal(coins - 5000 * state, Coins);
		if (state == 0)
		{
			// The failed purchase shows the not-enough-coins popup; Cancel and then Skip lead back
			// to the main menu.
			Assert.Contains("ENOUGH COINS", Screen);
			Do("tap ButtonCancel");
			Do("tap ButtonSkip");
		}
		Assert.Equal("CameraMainMenu", Top);
		Assert.Equal(state == 1 ? 1.5f : 0.5f, Player.Find("Lockpick").transform.localPosition.x);
		Do("tap ButtonHardcoreMode");
		// While locked, the hardcore button leaves the main menu loaded; once unlocked, it loads
		// the Game scene.
		Assert.Equal(state == 1 ? "Game" : "MainMenu", Application.loadedLevelName);
	}
}
