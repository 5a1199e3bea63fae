/*
 * Checks StorageManager on a component made fresh for each use: the values a first run seeds, that
 * a new manager after Engine.Reset reads back what was set, and that setters ignore out-of-range
 * values. CurrencyManager is checked for refusing a spend larger than the balance.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// StorageManager's first-run defaults and range checks, and the coin wallet over it.
/// </summary>
public class StorageTests : GameTest
{
	/// <summary>
	/// Each call adds a new manager, so after Engine.Reset it acts as the next start of the game
	/// over the same saved data.
	/// </summary>
	static StorageManager NewStorage()
	{
		return new GameObject("Storage").AddComponent<StorageManager>();
	}

	[Fact]
	public void FirstRunSeedsDefaultsOnlyOnce()
	{
		var s = NewStorage();
		Assert.Equal(1, s.GetMusicState());
		Assert.Equal(1, s.GetSoundEffectState());
		Assert.Equal(0, s.GetAmountCoins());
		Assert.Equal(1, s.GetTutorialCatMouseState());
		Assert.Equal(1, s.GetFirstTimePlayed());
		Assert.False(s.GetTutorialAlreadySeen(Enums.TutorialAlreadySeen.TutoCatMouse));
		// Ranking defaults fall by 1000 per place, from 10000 at index 0 to 5000 at index 5.
		Assert.Equal(new[] { 10000f, 9000f, 8000f, 7000f, 6000f, 5000f },
			new[] { 0, 1, 2, 3, 4, 5 }.Select(s.GetRankingPoints));
		Assert.Equal("PLAYER", s.GetRankingName(5));
		Assert.Equal(0, s.GetHighScore());
		// Only the armored suit or the plain outfit is active at a time, so the two flags must
		// differ.
		Assert.NotEqual(s.CachedArmoredGuyActive, s.GetNakedGuyActive());

		// A later run (a new manager over the same file) keeps what the player changed.
		s.SetMusicState(0);
		s.SetAmountCoins(42);
		s.SetHighScore(900, StorageManager.SaveMode.Normal);
		s.SetTutorialAlreadySeen(true, Enums.TutorialAlreadySeen.TutoMissile);
		Engine.Reset();
		s = NewStorage();
		Assert.Equal(0, s.GetMusicState());
		Assert.Equal(42, s.GetAmountCoins());
		Assert.Equal(900, s.GetHighScore());
		Assert.True(s.GetTutorialAlreadySeen(Enums.TutorialAlreadySeen.TutoMissile));
		Assert.False(s.GetTutorialAlreadySeen(Enums.TutorialAlreadySeen.TutoCatMouse));
	}

	[Fact]
	public void SettersRefuseValuesOutOfRange()
	{
		var s = NewStorage();
		// 2 is refused, so the default 1 stays.
		s.SetMusicState(2);
		Assert.Equal(1, s.GetMusicState());
		// 5 is kept and 6 refused, so 5 is the top coin type; the sword tops out at 3 the same
		// way.
		s.SetCoinTypeState(5);
		s.SetCoinTypeState(6);
		Assert.Equal(5, s.GetCoinTypeState());
		s.SetPowerGoldenCatState(-1);
		Assert.Equal(0, s.GetPowerGoldenCatState());
		s.SetWeaponSwordState(3);
		s.SetWeaponSwordState(4);
		Assert.Equal(3, s.GetWeaponSwordState());
		// Index 6 is past the six ranking places: the set is ignored and the getter returns -1,
		// just as index -1 gives a null name.
		s.SetRankingPoints(6, 99999f);
		Assert.Equal(-1f, s.GetRankingPoints(6));
		Assert.Null(s.GetRankingName(-1));
	}

	[Fact]
	public void CoinsNeverGoBelowZero()
	{
		NewStorage();
		var wallet = new GameObject("Currency").AddComponent<CurrencyManager>();
		wallet.AddCoins(10);
		// Spending 11 of 10 returns false and takes nothing; spending exactly 10 succeeds and
		// leaves 0.
		Assert.False(wallet.DecCoins(11));
		Assert.Equal(10, wallet.GetAmountCoins());
		Assert.True(wallet.DecCoins(10));
		Assert.Equal(0, wallet.GetAmountCoins());
	}
}
