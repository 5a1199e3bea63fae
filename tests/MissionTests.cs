/*
 * Checks missions from the main menu, the store and play: the completion popups, the mission
 * screen's level text, count and bar, the move to the next set, and skipping for coins. Status
 * exposes MissionManager's progress array; as these tests read it, indices 3 to 5 follow the set
 * at missions level 1. MissionScreen is the shared check on that screen.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Missions: progress from play and from the store, the completion popups, the mission
/// screen with its level and bar, the next set after all three, and skipping for coins.
/// </summary>
public class MissionTests : PlayTest
{
	static int[] Status { get { return MissionManager.Instance.missionsStatus; } }

	void MissionScreen(int level, int done, string first)
	{
		// The level text pairs the number with its entry in Strings.PLAYER_LEVEL.
		Assert.Contains("TextLevel: LEVEL " + level + " - " + Strings.PLAYER_LEVEL[level], Screen);
		Assert.Contains("TextStatusBar: " + done + " / 51", Screen);
		// The bar width is 270 × done / 51, checked to three decimals: 3 done gives about 15.882.
		Assert.Equal(270f * done / 51, Player.Find("StatusBar").GetComponent<tk2dSlicedSprite>().dimensions.x, 3);
		Assert.Contains("TextDescription1: " + first, Screen);
	}

	[Fact]
	public void PlayAndPurchases_CompleteTheSet_WithPopups_ThenTheScreenShowsTheNextSet()
	{
		// Starts at missions level 1 with 100 coins, and the screen shows 3 missions already done.
		StartWith(s => { s.SetMissionsLevel(1); s.SetAmountCoins(100); s.SetFirstTimePlayed(0); });
		Do("tap ButtonMissions");
		MissionScreen(1, 3, "KILL 50 ZOMBIES");
		Assert.DoesNotContain("TextCheck", Screen);
		Do("tap ButtonClose");

		Do("tap ButtonHardcoreMode");
		// Opening the hardcore screen completes a mission, and its popup is gone after 10 s.
		Assert.Contains("TextMissionComplete: MISSION COMPLETE", Screen);
		Assert.Contains("TextDescription: VISIT THE HARDCORE MODE SCREEN", Screen);
		Do("wait 10");
		Assert.DoesNotContain("MISSION COMPLETE", Screen);
		Do("tap ButtonSkip");
		Do("tap ButtonStore");
		Buy("DYNAMITE");
		Assert.Contains("TextDescription: BUY 1 DYNAMITE", Screen);
		Do("tap ButtonBack");
		Do("tap ButtonMissions");
		// The hardcore visit and the dynamite purchase bring the count to 5 and mark missions 2
		// and 3 done.
		MissionScreen(1, 5, "KILL 50 ZOMBIES");
		Assert.Contains("TextCheck2: DONE", Screen);
		Assert.Contains("TextCheck3: DONE", Screen);
		Assert.DoesNotContain("TextCheck1", Screen);
		Do("tap ButtonClose");

		Do("tap ButtonPlay");
		TapZombies(() => Status[3] >= 49);
		// One tap may take two zombies (a heart's burst): the set is only checked one kill short.
		if (Status[3] == 49) Assert.Equal(1, StorageManager.Instance.GetMissionsLevel());
		TapZombies(() => Status[3] == 50);
		Assert.Contains("TextSetComplete: MISSION SET COMPLETE", new Player().Screen());
		// The kill mission completes the set, raising the missions level to 2.
		Assert.Equal(2, StorageManager.Instance.GetMissionsLevel());
		LoseMatch();
		Do("tap ButtonMissions");
		// The next set shows 6 done, led by SAVE 50 HUMANS.
		MissionScreen(2, 6, "SAVE 50 HUMANS");
		Do("tap ButtonClose");
		Assert.Equal("GameOver", Top);
	}

	[Fact]
	public void SkippingMissions_ChargesTheirPrice_AndLevelsUpAfterTheThird()
	{
		StartWith(s => s.SetAmountCoins(650));
		Do("tap ButtonStore");
		Buy("SKIP MISSION 1");
		// Skipping mission 1 costs 100 coins; a second skip of the same mission charges nothing.
		Assert.Equal(550, Coins);
		Assert.Contains("TextDescription: SCORE 1,000 POINTS", Screen);
		Buy("SKIP MISSION 1");
		Assert.Contains("ALREADY / COMPLETED", Screen);
		Do("tap ButtonOk");
		Assert.Equal(550, Coins);
		Buy("SKIP MISSION 2");
		Buy("SKIP MISSION 3");
		Assert.Contains("TextSetComplete: MISSION SET COMPLETE", Screen);
		Assert.Equal(1, StorageManager.Instance.GetMissionsLevel());
		// Skips 2 and 3 cost 200 together and complete the set at level 1.
		Assert.Equal(350, Coins);
		// The next set's first skip is priced 120, for KILL 50 ZOMBIES.
		Assert.Equal("120", Shown(Row("SKIP MISSION 1"), "TextPrice"));
		Assert.Equal("KILL 50 ZOMBIES", Row("SKIP MISSION 1").transform.FindChild("TextDescription").GetComponent<tk2dTextMesh>().shownText);

		// The mission screen's skip buttons skip the missions of the next set.
		Do("tap ButtonBack");
		Do("tap ButtonMissions");
		Do("tap ButtonSkip1");
		Do("tap ButtonSkip2");
		Assert.Equal(new[] { 50, 1, 0 }, new[] { Status[3], Status[4], Status[5] });
		// The two screen skips take 350 down to 110, leaving too few coins for the third.
		Assert.Equal(110, Coins);
		Do("tap ButtonSkip3");
		Assert.Contains("YOU DON'T HAVE / ENOUGH COINS.", Screen);
		Assert.Equal(110, Coins);
		Assert.Equal(0, Status[5]);
	}
}
