/*
 * Plays the Game scene through the same input path a player uses. StartMatch boots the game,
 * optionally closes the tutorials and stocks store items, sets Util.gameType and loads the scene
 * through SceneManager. For a controlled board, Quiet stops new groups and sends every Veiculo
 * back to the pool, and Spawn places one pooled actor at chosen coordinates. Tap then presses and
 * releases over that actor through Camera.main. The tests run engine time and assert lives,
 * points, coins, streak and power flags on SceneProperties, stock on StorageManager, and the layer
 * on top. The rules tests call SpawnManager's broker preparation directly at chosen levels.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The match: the Game scene from the scene loader, actors tapped through the main camera and
/// buttons through the player, as a player would.
/// </summary>
public class MatchTests : PlayTest
{
	// ---- driving a match ----

	/// <summary>From the start to a running match; tutorials closed unless asked.</summary>
	void StartMatch(Enums.GameType type = Enums.GameType.Normal, bool tutorials = false, System.Action<StorageManager> stock = null)
	{
		// A fresh start, not StartWith, so each match runs on a new PlayerPrefs file with no saved
		// high score or coins.
		Start();
		// Without this, the first match opens on a tutorial layer, as the FirstRunTutorial tests
		// rely on.
		if (!tutorials) CloseTutorials(StorageManager.Instance);
		if (stock != null) stock(StorageManager.Instance);
		// Set before the scene is requested, so the Game scene starts with this type, as the
		// hardcore test checks.
		Util.gameType = type;
		SceneManager.Instance.GoToScene(Enums.Scene.Game);
		// Half a second of engine time is enough for the scene change to complete before the
		// check.
		Engine.Run(0.5f);
		Assert.Equal("Game", Application.loadedLevelName);
	}

	/// <summary>No new group for the rest of this wave, and an empty board.</summary>
	static void Quiet()
	{
		WaveManager.Instance.waitingEndWave = true;
		// Every Veiculo on the board returns to the pool, so only actors a test spawns afterwards
		// are in play.
		foreach (Veiculo v in Object.FindObjectsOfType(typeof(Veiculo))) Util.SendToPool(v.gameObject);
	}

	/// <summary>An actor of the pool placed in a group of its own, as SpawnManager places them.</summary>
	static GameObject Spawn(string kind, float x, float y)
	{
		// The actor gets a group of its own, with no other members.
		var group = new GameObject("TestGroup").AddComponent<Grupo>();
		var actor = SpawnManager.Instance.InstantiateFromPool(kind);
		// The actor is counted in SpawnManager.OnScreen as well.
		SpawnManager.Instance.OnScreen++;
		// Worked through: the actor is placed at (x, y + 3, 0) under a group at the origin, and
		// moving the group to (0, -3, 5) brings it to (x, y, 5), the depth the swipe in the sword
		// test uses.
		actor.transform.position = new Vector3(x, y + 3f, 0f);
		actor.transform.parent = group.transform;
		group.transform.position = new Vector3(0f, -3f, 5f);
		group.GetChildCount();
		// One engine step runs before the actor is returned, so it has been updated once before
		// the test acts on it.
		Engine.Step();
		return actor;
	}

	static Vector2 ScreenPoint(Vector3 world)
	{
		// Projects through the main camera, not a layer camera, and keeps only the pixel x and y.
		var p = Camera.main.WorldToScreenPoint(world);
		return new Vector2(p.x, p.y);
	}

	static void Tap(GameObject actor)
	{
		// Began and Ended arrive on separate steps at the same point; unlike PlayTest.TapAt, this
		// aims at the transform position through Camera.main.
		var p = ScreenPoint(actor.transform.position);
		Engine.QueueTouch(p, TouchPhase.Began);
		Engine.Step();
		Engine.QueueTouch(p, TouchPhase.Ended);
		Engine.Step();
	}

	static SceneProperties Match { get { return SceneProperties.Instance; } }

	// ---- jobs ----

	[Fact]
	public void NormalMatch_TapsScoreAndDropCoins_EscapesEndIt_GameOverBanksTheCoins()
	{
		StartMatch();
		// A new match starts with three lives.
		Assert.Equal(3, Match.amountOfLives);
		int firstLevel = WaveManager.Instance.Level;
		// Runs at most 400 rounds of 0.25 s (100 s of play), stopping once there are 120 points
		// and at least one coin.
		for (int i = 0; i < 400 && (Match.amountOfPoints < 120 || Match.AmountOfCoins == 0); i++)
		{
			// Takes the first Gato above y -1.8 in the Subindo state, the same bounds TapZombies
			// uses.
			var cat = Object.FindObjectsOfType(typeof(Gato)).Cast<Gato>().FirstOrDefault(g => g.transform.position.y > -1.8f && g.state == Enums.VeiculoStateType.Subindo);
			if (cat != null) Tap(cat.gameObject);
			Engine.Run(0.25f);
		}
		Assert.True(Match.amountOfPoints >= 120);
		Assert.True(WaveManager.Instance.Level > firstLevel, "waves rise");
		// One more second passes before the totals are read, and later checks compare against
		// these values.
		Engine.Run(1f);
		int coins = Match.AmountOfCoins;
		int points = Match.amountOfPoints;
		Assert.True(coins > 0, "tapped zombies dropped coins");

		// Hands off: zombies escape until the lives run out.
		for (int i = 0; i < 240 && Application.loadedLevelName != "GameOver"; i++) Engine.Run(0.5f);
		Assert.Equal("GameOver", Application.loadedLevelName);
		Engine.Run(0.5f);
		// After the game over, Util keeps the match totals, the coins are added to
		// CurrencyManager, and the points become the high score because the file started empty.
		Assert.Equal(points, Util.Points);
		Assert.Equal(coins, Util.Coins);
		Assert.Equal(coins, CurrencyManager.Instance.GetAmountCoins());
		Assert.Equal(points, StorageManager.Instance.GetHighScore());
	}

	[Fact]
	public void LivesAreLostByTappingHumansAndByEscapes_NotByTrapsOrFreedHumans()
	{
		StartMatch();
		Quiet();
		Tap(Spawn("Mouse", 0f, 0f));
		// Tapping a Mouse costs one life, taking it from three to two.
		Assert.Equal(2, Match.amountOfLives);

		Spawn("TrapCat", -0.8f, 0f);
		// The TrapCat is found by type and tapped; the lives stay at two.
		Tap(Object.FindObjectsOfType(typeof(TrapCat)).Cast<TrapCat>().First().gameObject);
		Assert.Equal(2, Match.amountOfLives);

		// A Mouse left to leave the top of the screen costs nothing, but a Cat that leaves the
		// same way costs one life.
		Spawn("Mouse", 0.8f, 2.2f);
		Engine.Run(0.5f);
		Assert.Equal(2, Match.amountOfLives);

		Spawn("Cat", 0.8f, 2.2f);
		Engine.Run(0.5f);
		Assert.Equal(1, Match.amountOfLives);

		// A guided missile that meets a trap sets it off, at no cost of a life.
		var trap = Spawn("TrapCat", 0.8f, -2.0f);
		Spawn("MissileGuided", 0.8f, -2.9f);
		Engine.Run(3f);
		// The trap ends inactive.
		Assert.False(trap.active);
		Assert.Equal(1, Match.amountOfLives);

		// A guided missile that meets a Mouse is used up and costs the last life, so the game over
		// starts.
		var guided = Spawn("MissileGuided", 0f, -2.9f);
		Spawn("Mouse", 0f, -2.0f);
		Engine.Run(3f);
		Assert.False(guided.active);
		Assert.Equal(0, Match.amountOfLives);
		Assert.True(Match.IsGameOvering);
	}

	[Fact]
	public void MissileNeedsTwoTaps_TheSecondBlowsUpTheZombiesAround()
	{
		StartMatch();
		Quiet();
		var missile = Spawn("Missile", 0f, 0.5f);
		var cat = Spawn("Cat", 0.5f, 0.4f);
		int points = Match.amountOfPoints;
		// The first tap scores and switches the Missil to the Mudando state but leaves it active.
		Tap(missile);
		Assert.True(missile.active);
		Assert.Equal(Enums.VeiculoStateType.Mudando, missile.GetComponent<Missil>().state);
		Assert.True(Match.amountOfPoints > points);
		// The second tap removes the missile and the Cat spawned 0.5 to its side.
		Tap(missile);
		Assert.False(missile.active);
		Assert.False(cat.active);

		// One tapped once falls off the screen, and the warning sign it gave back now follows another.
		Tap(Spawn("Missile", 0f, 0.5f));
		// Another missile already on the board is what the warning sign is expected to follow
		// after 1.8 s.
		Spawn("Missile", 0.8f, 0.1f);
		Engine.Run(1.8f);
		Assert.NotNull(GameObject.Find("WarningSignal(Clone)"));
	}

	[Fact]
	public void HeartGivesALife_PandorasBoxGivesAPower()
	{
		StartMatch();
		Quiet();
		Tap(Spawn("Mouse", 0f, 0f));
		Assert.Equal(2, Match.amountOfLives);
		// The heart comes straight from Resources at depth 4 rather than from a pool; 0.3 s passes
		// before it is tapped.
		var heart = (GameObject)Object.Instantiate(Resources.Load("Life"), new Vector3(0.5f, 0f, 4f), Quaternion.identity);
		Engine.Run(0.3f);
		Tap(heart);
		Assert.Equal(3, Match.amountOfLives);

		var box = SpawnManager.Instance.InstantiateItemFromPool("PandorasBox");
		box.transform.position = new Vector3(0f, 0f, Constantes.OrderByZAxis.Z_Pandora);
		// The box is put into the rising state by hand so it can be tapped.
		box.GetComponent<PandorasBox>().state = Enums.ItemStateType.Subindo;
		Engine.Step();
		Tap(box);
		// The box grants one of the three powers, so any one of them passes.
		Assert.True(Match.IsPowerCatFrenzyActive || Match.IsPowerGoldenCatActive || Match.IsPowerSuperMouseActive);
	}

	[Fact]
	public void DynamiteCannonAndSword_FromTheStoreStock()
	{
		// One dynamite and one cannon are stocked before the match.
		StartMatch(stock: s => { s.SetAmountAtomic(1); s.SetAmountCannon(1); });
		Quiet();
		var cats = new[] { Spawn("Cat", -0.6f, 1f), Spawn("Cat", 0.6f, 1f) };
		Do("tap ButtonAtomic");
		// A single dynamite clears both Cats and uses up the stock.
		Assert.All(cats, c => Assert.False(c.active));
		Assert.Equal(0, StorageManager.Instance.GetAmountAtomic());

		Do("tap ButtonCannon");
		Assert.Equal(0, StorageManager.Instance.GetAmountCannon());
		Assert.NotNull(GameObject.Find("CannonAndCounter(Clone)"));
		var aimed = Spawn("Cat", 0f, 0f);
		// A Cat spawned after the cannon appears is taken within one second, with no tap.
		Engine.Run(1f);
		Assert.False(aimed.active);

		var row = new[] { Spawn("Cat", -0.8f, -0.5f), Spawn("Cat", 0f, -0.5f), Spawn("Cat", 0.8f, -0.5f) };
		// The sword swipe needs no stock: a finger pressed at x -1.3, moved in steps of 0.2 and
		// lifted at 1.3, along y -0.45 just above the row, takes all three Cats.
		Engine.QueueTouch(ScreenPoint(new Vector3(-1.3f, -0.45f, 5f)), TouchPhase.Began); Engine.Step();
		for (float x = -1.1f; x <= 1.3f; x += 0.2f) { Engine.QueueTouch(ScreenPoint(new Vector3(x, -0.45f, 5f)), TouchPhase.Moved); Engine.Step(); }
		Engine.QueueTouch(ScreenPoint(new Vector3(1.3f, -0.45f, 5f)), TouchPhase.Ended); Engine.Step();
		Assert.All(row, c => Assert.False(c.active));
	}

	[Fact]
	public void PauseResumesAfterTheCountdown_RestartAndQuit()
	{
		StartMatch();
		Do("tap ButtonPause");
		Assert.True(Match.IsPaused);
		Assert.Equal("CameraPause", Top);
		// Resume returns to the game GUI, but play stays paused until the countdown, which is over
		// by 3.2 s.
		Do("tap ButtonResume");
		Assert.Equal("CameraGameGUI", Top);
		Assert.True(Match.IsPaused);
		Engine.Run(3.2f);
		Assert.False(Match.IsPaused);

		Tap(Spawn("Cat", 0f, 0f));
		Assert.True(Match.amountOfPoints > 0);
		Do("tap ButtonPause");
		// Restart reloads the Game scene with zero points and play running.
		Do("tap ButtonRestart");
		Engine.Run(0.5f);
		Assert.Equal("Game", Application.loadedLevelName);
		Assert.Equal(0, Match.amountOfPoints);
		Assert.False(Match.IsPaused);

		Do("tap ButtonPause");
		// Quit leads to the main menu scene.
		Do("tap ButtonQuit");
		Engine.Run(0.5f);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void SecondChanceAndSurvivalMode_FromTheStoreStock()
	{
		// One second chance is stocked and survival mode is switched on.
		StartMatch(stock: s => { s.SetAmountSecondChance(1); s.SetSurvivalState(1); });
		Quiet();
		// Three Mouse taps use up the three lives; survival mode is spent first and the game over
		// does not start.
		for (int i = 0; i < 3; i++) Tap(Spawn("Mouse", 0f, 0f));
		Assert.True(Match.spentSurvivalMode);
		Assert.False(Match.IsGameOvering);
		Assert.Equal(new Vector3(-0.5763557f, 2.15f, 8f), GameObject.Find("LifeSurvivalMode").transform.localPosition);

		// At zero lives the next lost life spends the second chance, which uses up its stock and
		// restores three lives.
		Tap(Spawn("Mouse", 0f, 0f));
		Assert.True(Match.spentSecondChance);
		Assert.Equal(0, StorageManager.Instance.GetAmountSecondChance());
		Assert.Equal(3, Match.amountOfLives);
		Assert.False(Match.IsGameOvering);
	}

	[Fact]
	public void FirstRunTutorial_ShowsItsLayerAndGroup_AndComesBackAfterAReset()
	{
		// With tutorials left open, the cat-and-mouse tutorial layer is on top half a second into
		// the match.
		StartMatch(tutorials: true);
		Engine.Run(0.5f);
		Assert.Equal("CameraAnimCatMouse", Top);
		Do("tap ButtonContinue");
		Assert.Equal("CameraGameGUI", Top);
		// After Continue, the wave waits for the tutorial event.
		Assert.True(WaveManager.Instance.waitingTutorialEvent);
		Engine.Run(6.5f);
		Assert.Equal(Strings.TutorialMessages.TUTO_CAT_MOUSE, GameObject.Find("TextMessageTutorial(Clone)").GetComponent<tk2dTextMesh>().text);
		// Tapping every Gato ends the tutorial event within 6 s.
		foreach (Gato cat in Object.FindObjectsOfType(typeof(Gato))) Tap(cat.gameObject);
		Engine.Run(6f);
		Assert.False(WaveManager.Instance.waitingTutorialEvent);

		// Closed by use, then reset from the settings: the next match shows it again.
		StorageManager.Instance.SetTutorialCatMouseState(0);
		// ResetTutorial brings back the state set to 0 above, so the next Game load shows the
		// tutorial layer again.
		StorageManager.Instance.ResetTutorial();
		SceneManager.Instance.GoToScene(Enums.Scene.Game);
		Engine.Run(1f);
		Assert.Equal("CameraAnimCatMouse", Top);
	}

	[Fact]
	public void FirstRunTutorial_CatsTappedOnTheWayUp_TheWholeGroupStillLeaves()
	{
		StartMatch(tutorials: true);
		Engine.Run(0.5f);
		Do("tap ButtonContinue");
		Engine.Run(1.5f);
		// Here the cats are tapped 1.5 s after Continue, while still on their way up.
		foreach (Gato cat in Object.FindObjectsOfType(typeof(Gato))) Tap(cat.gameObject);
		Engine.Run(14f);
		Assert.False(WaveManager.Instance.waitingTutorialEvent);
		// None of the remaining actors is left stuck in the Parado state.
		Assert.DoesNotContain(Object.FindObjectsOfType(typeof(Veiculo)).Cast<Veiculo>(), v => v.state == Enums.VeiculoStateType.Parado);
	}

	/// <summary>A returning player whose only open tutorial is the given one plays up to its layer and continues.</summary>
	void PlayToTutorial(System.Action<StorageManager> open, string layer)
	{
		// StartWith closes every tutorial first, so the one the caller reopens is the only one
		// pending.
		StartWith(open);
		Do("tap ButtonPlay");
		// Play continues until that tutorial's layer is on top, and Continue closes it.
		TapZombies(() => Top == layer);
		Do("tap ButtonContinue");
	}

	[Fact]
	public void DynamiteTutorial_ItsButtonBesideTheMessageTakesTheCats()
	{
		PlayToTutorial(s => s.SetTutorialDynamiteState(1), "CameraAnimDynamite");
		string shown = "";
		// Do returns the command's text, so the loop waits up to 15 s in half-second steps for the
		// dynamite button to appear in the show output.
		for (int i = 0; i < 30 && !shown.Contains("world button ButtonAtomic(Clone)"); i++) shown = Do("wait 0.5") + Do("show");
		Assert.Contains("world text TextMessageTutorial(Clone): USE A DYNAMITE / WHEN YOU ARE IN TROUBLE", shown);
		Assert.Contains("actor Cat(Clone)", shown);
		Do("tap ButtonAtomic(Clone)");
		Assert.DoesNotContain("actor Cat(Clone)", Do("show"));
		// Using the button closes the dynamite tutorial, and the wave resumes within 8 s.
		Assert.Equal(0, StorageManager.Instance.GetTutorialDynamiteState());
		Do("wait 8");
		Assert.False(WaveManager.Instance.waitingTutorialEvent);
	}

	[Theory]
	[InlineData(2)] // blown up on its way up
	[InlineData(1)] // turned back on its way up, it falls away
	public void MissileTutorial_GoesOnWhenItsMissileIsTappedBeforeTheLine(int taps)
	{
		PlayToTutorial(s => s.SetTutorialMissileState(1), "CameraAnimMissile");
		// Waits in 0.1 s steps, up to 10 s, until some Missil is above y -1.5, before it is
		// tapped.
		for (int i = 0; i < 100 && !Object.FindObjectsOfType<Missil>().Any(m => m.transform.position.y > -1.5f); i++) Do("wait 0.1");
		for (int i = 0; i < taps; i++) Do("tap Missile");
		Assert.DoesNotContain("actor Missile", Do("wait 1") + Do("show"));
		// The event still waits a second after the missile is gone, and it is over 12 s later.
		Assert.True(WaveManager.Instance.waitingTutorialEvent);
		Do("wait 12");
		Assert.False(WaveManager.Instance.waitingTutorialEvent);
	}

	[Fact]
	public void HardcoreMatch_HasItsBackgroundMusicAndWaves()
	{
		StartMatch(Enums.GameType.Hardcore);
		var background = GameObject.Find("Background-InGameCollection").GetComponent<tk2dSprite>();
		// Hardcore uses background frame 1, the hardcore music clip, DifficultHardcore and the
		// hardcore starting wave.
		Assert.Equal(1, background.spriteId);
		Assert.Same(MusicPlayer.Instance.HardcoreMode, MusicPlayer.Instance.currentlyPlayingClip);
		Assert.IsType<DifficultHardcore>(Match.game);
		Assert.Equal(Constantes.INITIAL_WAVE_HARD_MODE, WaveManager.Instance.Level);
	}

	[Fact]
	public void MusicAndSoundsFollowTheSettings()
	{
		StartMatch();
		Assert.Same(MusicPlayer.Instance.InGame, MusicPlayer.Instance.currentlyPlayingClip);
		Quiet();
		var catSound = SoundPlayer.Instance.Sounds[(int)Enums.SoundEffects.Cat];
		Tap(Spawn("Cat", 0f, 0f));
		Assert.True(catSound.isPlayingNow);

		Do("tap ButtonPause");
		Do("tap ButtonMusic");
		// The music button leaves no clip playing, and the sound effects button stores a state of
		// 0.
		Assert.Null(MusicPlayer.Instance.currentlyPlayingClip);
		Do("tap ButtonSoundEffects");
		Assert.Equal(0, StorageManager.Instance.GetSoundEffectState());
		Do("tap ButtonResume");
		Engine.Run(3.2f);
		// The sound is stopped by hand, so isPlayingNow can only turn true through the next tap.
		catSound.Stop();
		Tap(Spawn("Cat", 0f, 0f));
		Assert.False(catSound.isPlayingNow);
	}

	// ---- rules ----

	[Fact]
	public void SpawnWeightsPerLevel_OnlyEligibleGroupsShareTheirCategoryChance()
	{
		StartMatch();
		var spawn = SpawnManager.Instance;
		// At each level, every broker's group must be allowed there and the brokers' weights must
		// add up to totalWeight.
		foreach (var level in new[] { 0, 4, 8, 14 })
		{
			WaveManager.Instance.Level = level;
			spawn.PrepareBrokers();
			Assert.All(spawn.brokers, b => Assert.True(((Group)b.Obj).RequiredLevel <= level));
			Assert.Equal(spawn.brokers.Sum(b => b.Weight), spawn.totalWeight);
		}
		WaveManager.Instance.Level = 0;
		spawn.PrepareBrokers();
		// Level 0 has two eligible groups, each weighted 50.
		Assert.Equal(new[] { 50f, 50f }, spawn.brokers.Select(b => b.Weight));
		WaveManager.Instance.Level = 14;
		spawn.PrepareBrokers();
		Assert.Equal(10, spawn.brokers.Count);
		Assert.Equal(10f, spawn.brokers.Single(b => b.Obj.name == "GroupMix").Weight);
		// The zombie frenzy leaves the very hard groups out of its picks, and them in after it.
		Match.IsPowerCatFrenzyActive = true;
		spawn.SpawnNewGroup();
		spawn.SpawnNewGroup();
		Assert.Equal(spawn.brokers.Sum(b => b.Weight), spawn.totalWeight);
		// Every kind of actor is in some group by the last normal wave.
		var kinds = spawn.brokers.SelectMany(b => ((Group)b.Obj).names).Distinct();
		// The first argument is the superset, so each listed kind must appear in some level-14
		// group.
		Assert.Subset(new System.Collections.Generic.HashSet<string>(kinds), new System.Collections.Generic.HashSet<string> { "Cat", "CatDisguised", "Mouse", "Missile", "MissileGuided", "TrapCat", "ZigZag", "Cloud" });
		// There is one very-easy chance per normal-mode wave.
		Assert.Equal(Constantes.NUMBER_OF_WAVES_NORMAL_MODE, spawn.ChanceGruposLevelVeryEasy.Length);
	}

	[Fact]
	public void StreakThresholds_PointsPerHitAndOnFireMultiplier()
	{
		StartMatch();
		Quiet();
		Assert.Equal(1, Match.CalculatePointsToIncrease());
		for (int i = 0; i < 24; i++) Tap(Spawn("Cat", 0f, 0f));
		Assert.False(Match.OnFire);
		// With a streak of n each hit scores n points, so 24 hits give 1 + 2 + … + 24 = 300.
		Assert.Equal(24 * 25 / 2, Match.amountOfPoints);
		Tap(Spawn("Cat", 0f, 0f));
		Assert.True(Match.OnFire);
		Assert.Equal("GOOD!", GameObject.Find("TextFeedbackCombo").GetComponent<tk2dTextMesh>().text);
		// On fire at a streak of 25, a hit scores 250 points, ten times the streak.
		Assert.Equal(250, Match.CalculatePointsToIncrease());
		// On fire, every zombie drops a coin.
		int coins = Match.AmountOfCoins;
		Tap(Spawn("Cat", 0f, 0f));
		Engine.Run(1f);
		Assert.True(Match.AmountOfCoins > coins);
		// A miss drops the streak back to the threshold reached, not to zero.
		Tap(Spawn("TrapCat", 0f, 0f));
		// Tapping the TrapCat counts as the miss.
		Assert.Equal(25, Match.amountOfStreak);
		// Each later threshold sets it on fire again, and so does a streak past the last one.
		foreach (int threshold in Constantes.AMOUNT_COMBO_ON_FIRE.Skip(1).Concat(new[] { 25001 }))
		{
			Match.OnFire = false; // as its 15 s end
			Match.amountOfStreak = threshold - 1;
			Tap(Spawn("Cat", 0f, 0f));
			Assert.True(Match.OnFire);
		}
	}

	[Fact]
	public void CoinDropChancesPerPreset()
	{
		StartMatch(stock: s => s.SetAmountBetterLuck(1));
		// A better luck item in stock raises the coin drop chance to 40 and is used up when the
		// match starts.
		Assert.Equal(40f, Match.game.CoinDropPercentage());
		Assert.Equal(0, StorageManager.Instance.GetAmountBetterLuck());
	}
}
