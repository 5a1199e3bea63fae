/*
 * Boots the game from its scenes and drives it as a player would, with taps, the back key and
 * waits, reading the result off the top layer and the screen text. It covers each way out of the
 * intro and each menu screen's way back with one layer left. It checks that music and sound
 * settings survive Engine.Reset, and that the quit popup's buttons act.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The start-up, the menu's screens, the settings and the back key, driven as a player drives them:
/// the scenes of host/Scenes.cs, touches and keys through Player, the screens read off the layers.
/// </summary>
public class StartTests : PlayTest
{
	/// <summary>
	/// Each case is one Do command that leaves the intro: the skip button, the back key, or waiting
	/// 13 seconds.
	/// </summary>
	[Theory]
	[InlineData("tap ButtonSkip")]
	[InlineData("back")]
	[InlineData("wait 13")]
	public void StartUpShowsTheLogoThenTheIntro_WhoseSkipBackKeyAndWaitLeadToTheMenu(string leave)
	{
		// One engine step after the scenes start, the logo camera is on top.
		Scenes.Start();
		Engine.Step();
		Assert.Equal("CameraLogoObbeNex", Top);

		// The Player is created only after the logo check; the half-second wait then reaches the
		// intro.
		player = new Player();
		Do("wait 0.5");
		Assert.Equal("CameraIntro", Top);
		Do(leave);
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Equal("MainMenu", Top);
		Assert.Single(Player.Layers());
		Assert.Contains("TextCoins: 0", Screen);
		Assert.NotNull(MainManager.Instance);
		Assert.NotNull(StorageManager.Instance);
		Assert.NotNull(MusicPlayer.Instance.currentlyPlayingClip);
	}

	[Theory]
	[InlineData("ButtonStore", "CameraStore", "ButtonBack", "CameraMainMenu")]
	[InlineData("ButtonSettings", "CameraSettings", "ButtonBack", "CameraMainMenu")]
	[InlineData("ButtonMissions", "CameraMission", "ButtonClose", "MainMenu")]
	[InlineData("ButtonHardcoreMode", "CameraHardcoreMode", "ButtonSkip", "CameraMainMenu")]
	public void EachMenuButtonReachesItsScreenAndBack(string button, string screen, string back, string menu)
	{
		Start();
		Do("tap " + button);
		Assert.Equal(screen, Top);
		Do("tap " + back);
		Assert.Equal(menu, Top);
		Assert.Single(Player.Layers());
	}

	[Fact]
	public void CreditsOpenFromSettingsAndGoBackThere()
	{
		Start();
		Do("tap ButtonSettings");
		Do("tap ButtonCredits");
		Assert.Equal("CameraCameraCredits", Top);
		Do("tap ButtonBack");
		Assert.Equal("CameraSettings", Top);
	}

	[Fact]
	public void BackKeyLeavesEachScreen()
	{
		Start();
		foreach (var button in new[] { "ButtonStore", "ButtonSettings", "ButtonMissions", "ButtonHardcoreMode" })
		{
			Do("tap " + button);
			Assert.NotEqual("CameraMainMenu", Top);
			Do("back");
			Assert.Equal(1, Player.Layers().Count);
			// Back from any of these screens may leave either top name, so both are accepted; what
			// matters is that one layer remains.
			Assert.Contains(Top, new[] { "MainMenu", "CameraMainMenu" });
		}
		Do("tap ButtonSettings");
		Do("tap ButtonCredits");
		// Back from credits goes up one step, to settings, not to the menu.
		Do("back");
		Assert.Equal("CameraSettings", Top);
	}

	[Fact]
	public void MusicAndSoundTogglesAreSavedAndShownOnTheNextStart()
	{
		Start();
		Do("tap ButtonSettings");
		// While music is on, no XMusic mark is shown; turning it off adds "X".
		Assert.DoesNotContain("XMusic", Screen);
		Do("tap ButtonMusic");
		Do("tap ButtonSoundEffects");
		Assert.Contains("XMusic: X", Screen);
		Assert.Contains("XSound: X", Screen);
		Assert.Null(MusicPlayer.Instance.currentlyPlayingClip);

		Engine.Reset(); // the game is closed; its PlayerPrefs file stays
		Start();
		Assert.Null(MusicPlayer.Instance.currentlyPlayingClip);
		Do("tap ButtonSettings");
		Assert.Contains("XMusic: X", Screen);
		Assert.Contains("XSound: X", Screen);
		Do("tap ButtonMusic");
		Assert.DoesNotContain("XMusic", Screen);
		Assert.NotNull(MusicPlayer.Instance.currentlyPlayingClip);
	}

	[Fact]
	public void ModalPopupButtonsRunTheirActions()
	{
		Start();
		// The back key on the main menu opens a quit popup instead of leaving.
		Do("back");
		Assert.Equal("ModalPopupWithButton", Top);
		Assert.Contains("WANT TO QUIT THE GAME?", Screen);
		Do("tap ButtonNo");
		Assert.Equal("MainMenu", Top);

		Do("back");
		Do("tap ButtonYes");
		// Yes only raises Engine.QuitRequested; the test process keeps running.
		Assert.True(Engine.QuitRequested);
	}
}
