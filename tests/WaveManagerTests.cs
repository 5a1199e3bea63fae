using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// WaveManager's level advance: a wave of an empty group ends after WAVE_DURATION_TIME once the
/// board is empty, and the next level gets its brokers from SpawnManager.PrepareBrokers.
/// </summary>
public class WaveManagerTests : GameTest
{
	[Fact]
	public void WaveEndsOnAnEmptyBoardAndTheNextLevelGetsItsGroups()
	{
		Util.gameType = Enums.GameType.Normal;
		var storage = new GameObject("Storage").AddComponent<StorageManager>();
		storage.SetTutorialCatMouseState(0);
		new GameObject("Main").AddComponent<MainManager>();
		new GameObject("Flurry").AddComponent<VelderixFlurryManager>();
		new GameObject("Layers").AddComponent<LayerManager>();
		var scene = new GameObject("Scene").AddComponent<SceneProperties>();

		var levelOne = new Group(new List<Vector3>(), new List<string>(), 1) { name = "LevelOne" };
		var spawn = new GameObject("Spawn").AddComponent<SpawnManager>();
		spawn.GruposVeryEasy = new ScriptableObject[] { (Group)Resources.Load("TestEmptyGroup"), levelOne };
		spawn.GruposEasy = spawn.GruposMedium = spawn.GruposHard = spawn.GruposVeryHard = new ScriptableObject[0];
		spawn.ChanceGruposLevelVeryEasy = new[] { 10, 30 };
		var waves = new GameObject("Waves").AddComponent<WaveManager>();

		Engine.Step();
		Assert.Equal(0, waves.Level);
		Assert.Single(spawn.brokers);
		Assert.Equal(10f, spawn.totalWeight);
		Engine.Run(1f);
		Assert.Equal(1, waves.IncrementalLevel);

		// Past the wave time a piece still on the board holds the level.
		spawn.OnScreen = 1;
		Engine.Run(Constantes.WAVE_DURATION_TIME);
		Assert.True(waves.waitingEndWave);
		Assert.Equal(0, waves.Level);

		spawn.OnScreen = 0;
		Engine.Step();
		Assert.Equal(1, waves.Level);
		Assert.Equal(2, spawn.brokers.Count);
		Assert.Equal(30f, spawn.totalWeight);
	}
}
