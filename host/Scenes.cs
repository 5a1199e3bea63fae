using System;
using UnityEngine;

/// <summary>
/// The scenes Unity built from its scene files, which were never committed: for each scene name the
/// root objects with the components its code finds, and the inspector values they read. The game's
/// persistent managers (DontDestroyOnLoad) are made only in Logo, the first scene.
/// </summary>
public static partial class Scenes
{
	public static void Register()
	{
		Engine.RegisterSceneLoader(Load);
	}

	/// <summary>Starts the game on Logo as the host does.</summary>
	public static void Start()
	{
		Register();
		Engine.LoadScene("Logo");
	}

	static void Load(string name)
	{
		switch (name)
		{
			case "Logo": Logo(); break;
			case "Intro": Intro(); break;
			case "MainMenu": MainMenu(); break;
			case "Loading": Loading(); break;
			case "Game": Game(); break;
			case "GameOver": GameOver(); break;
			default: throw new ArgumentException("No scene named " + name);
		}
	}

	static void Logo()
	{
		// Awake runs after the loader returns, in this order: storage first, the rest read it.
		New<StorageManager>("StorageManager");
		New<CurrencyManager>("CurrencyManager");
		New<ItemList>("ItemList");
		New<VelderixFlurryManager>("VelderixFlurryManager");
		New<SceneManager>("SceneManager");
		New<ButtonManager>("ButtonManager");
		var missions = New<MissionManager>("MissionManager");
		missions.PrefabMissionPopup = Resources.Load("Missions/MissionPopup") as GameObject;
		missions.PrefabMissionSetPopup = Resources.Load("Missions/MissionSetPopup") as GameObject;

		var music = New<MusicPlayer>("MusicPlayer");
		music.MainMenu = Source(music);
		music.InGame = Source(music);
		music.InGame2 = Source(music);
		music.Power = Source(music);
		music.HardcoreMode = Source(music);
		music.OnFire = Source(music);
		music.Intro = Source(music);
		music.InGameHalloween = Source(music);
		music.InGame2Halloween = Source(music);

		var sound = New<SoundPlayer>("SoundPlayer");
		sound.Sounds = new AudioSource[(int)Enums.SoundEffects.TOTAL];
		for (int i = 0; i < sound.Sounds.Length; i++) sound.Sounds[i] = Source(sound);

		New<MainManager>(Strings.ObjectNames.MAIN_MANAGER);
		ScreenInput();
		var logo = New<Logo>("Logo");
		logo.secondsToWait = 2f;
		logo.sceneToGo = Enums.Scene.Intro;
	}

	static void Intro()
	{
		ScreenInput();
		New<WaitingIntroAnim>("WaitingIntroAnim");
		New<AddIntroLayer>("AddIntroLayer");
	}

	static void MainMenu()
	{
		ScreenInput();
		New<MusicChanger>("MusicChanger").scene = Enums.Scene.MainMenu;
		New<AddMainMenuLayer>("AddMainMenuLayer");
	}

	static void Loading()
	{
		New<Loading>("Loading");
	}

	static void GameOver()
	{
		ScreenInput();
		New<MusicChanger>("MusicChanger").scene = Enums.Scene.GameOver;
		New<AddGameOverLayer>("AddGameOverLayerAndSubmitScore");
		Sprite(New<ArmoredGuyBehaviour>("ArmoredGuy"), "ArmoredGuy", "NakedGuy");
		Sprite(New<PumpkinZombieBehaviour>("Zombie"), "Zombie", "PumpkinZombie");
	}

	// ---- helpers for building scene objects ----

	/// <summary>A root object holding one component.</summary>
	public static T New<T>(string name) where T : Component
	{
		return new GameObject(name).AddComponent<T>();
	}

	/// <summary>The layer stack and the touches that reach it: one of each per scene that shows screens.</summary>
	public static void ScreenInput()
	{
		New<MouseHandler>("MouseHandler");
		New<LayerManager>("LayerManager");
	}

	/// <summary>An audio source beside the player, with a blank clip of a minute.</summary>
	static AudioSource Source(Component owner)
	{
		var source = owner.gameObject.AddComponent<AudioSource>();
		source.clip = Resources.Load("Sounds/Clip") as AudioClip;
		return source;
	}

	static void Sprite(Component owner, params string[] names)
	{
		owner.gameObject.AddComponent<tk2dSprite>().spriteNames = names;
	}
}
