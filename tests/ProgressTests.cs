using UnityEngine;
using Xunit;

/// <summary>
/// Saved progress: what a run changes is found again when the game starts a second time on
/// the same PlayerPrefs file.
/// </summary>
public class ProgressTests : PlayTest
{
	[Fact]
	public void CoinsItemsUpgradesMissionsSettingsAndTutorials_AreFoundOnTheNextStart()
	{
		StartWith(s => { s.SetAmountCoins(1000); s.SetMissionsLevel(1); });
		Do("tap ButtonStore");
		Buy("SWORD");
		Buy("DYNAMITE");
		Do("tap ButtonBack");
		Do("tap ButtonHardcoreMode");
		Do("tap ButtonSkip");
		Do("tap ButtonSettings");
		Do("tap ButtonMusic");
		Do("tap ButtonResetTutorial");
		Do("tap ButtonYes");
		Do("tap ButtonOk");
		Do("quit");

		Engine.Reset();
		Start();
		Assert.Contains("TextCoins: 550", Screen);
		Assert.Equal(1, StorageManager.Instance.GetTutorialCatMouseState());
		Assert.Null(MusicPlayer.Instance.currentlyPlayingClip);
		Do("tap ButtonMissions");
		Assert.Contains("TextStatusBar: 5 / 51", Screen);
		Do("tap ButtonClose");
		Do("tap ButtonStore");
		Assert.Equal("1500", Shown(Row("SWORD"), "TextPrice"));
		Buy("DYNAMITE");
		Assert.Equal("REMAINING: 2", Shown(Row("DYNAMITE"), "TextRemaining"));
	}
}
