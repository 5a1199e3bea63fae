using UnityEngine;
using Xunit;

/// <summary>
/// The start's jobs (DESIGN.md jobs 1, 2 and 12, and the back key), driven as a player drives them:
/// the scenes of host/Scenes.cs, touches and keys through Player, the screens read off the layers.
/// </summary>
public class StartTests : GameTest
{
	Player player;

	/// <summary>Starts the game as the host does and waits for the menu.</summary>
	void Start()
	{
		player = new Player();
		Scenes.Start();
		Do("wait 0.5");
	}

	string Do(string command)
	{
		var answer = player.Run(command);
		Assert.False(player.Failed, answer);
		return answer;
	}

	[Fact]
	public void StartUpShowsTheLogoThenTheMenu()
	{
		Scenes.Start();
		Engine.Step();
		Assert.Equal("CameraLogoObbeNex", Player.Top());

		player = new Player();
		Do("wait 0.5");
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Equal("MainMenu", Player.Top());
		Assert.Single(Player.Layers());
		Assert.Contains("TextCoins: 0", player.Screen());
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
		Assert.Equal(screen, Player.Top());
		Do("tap " + back);
		Assert.Equal(menu, Player.Top());
		Assert.Single(Player.Layers());
	}

	[Fact]
	public void CreditsOpenFromSettingsAndGoBackThere()
	{
		Start();
		Do("tap ButtonSettings");
		Do("tap ButtonCredits");
		Assert.Equal("CameraCameraCredits", Player.Top());
		Do("tap ButtonBack");
		Assert.Equal("CameraSettings", Player.Top());
	}

	[Fact]
	public void BackKeyLeavesEachScreen()
	{
		Start();
		foreach (var button in new[] { "ButtonStore", "ButtonSettings", "ButtonMissions", "ButtonHardcoreMode" })
		{
			Do("tap " + button);
			Assert.NotEqual("CameraMainMenu", Player.Top());
			Do("back");
			Assert.Equal(1, Player.Layers().Count);
			Assert.Contains(Player.Top(), new[] { "MainMenu", "CameraMainMenu" });
		}
		Do("tap ButtonSettings");
		Do("tap ButtonCredits");
		Do("back");
		Assert.Equal("CameraSettings", Player.Top());
	}

	[Fact]
	public void MusicAndSoundTogglesAreSavedAndShownOnTheNextStart()
	{
		Start();
		Do("tap ButtonSettings");
		Assert.DoesNotContain("XMusic", player.Screen());
		Do("tap ButtonMusic");
		Do("tap ButtonSoundEffects");
		Assert.Contains("XMusic: X", player.Screen());
		Assert.Contains("XSound: X", player.Screen());
		Assert.Null(MusicPlayer.Instance.currentlyPlayingClip);

		Engine.Reset(); // the game is closed; its PlayerPrefs file stays
		Start();
		Assert.Null(MusicPlayer.Instance.currentlyPlayingClip);
		Do("tap ButtonSettings");
		Assert.Contains("XMusic: X", player.Screen());
		Assert.Contains("XSound: X", player.Screen());
		Do("tap ButtonMusic");
		Assert.DoesNotContain("XMusic", player.Screen());
		Assert.NotNull(MusicPlayer.Instance.currentlyPlayingClip);
	}

	[Fact]
	public void ModalPopupButtonsRunTheirActions()
	{
		Start();
		Do("back");
		Assert.Equal("ModalPopupWithButton", Player.Top());
		Assert.Contains("WANT TO QUIT THE GAME?", player.Screen());
		Do("tap ButtonNo");
		Assert.Equal("MainMenu", Player.Top());

		Do("tap ButtonHardcoreMode");
		Do("tap ButtonBuyCoin");
		Do("tap ButtonYes"); // not enough coins: a popup with Cancel
		Assert.Equal("ModalPopupWithButton", Player.Top());
		Do("tap ButtonCancel");
		Assert.Equal("CameraHardcoreMode", Player.Top());

		Do("back");
		Do("back");
		Do("tap ButtonYes");
		Assert.True(Engine.QuitRequested);
	}
}
