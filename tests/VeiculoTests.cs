using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// Veiculo's hit dispatch and the vehicle pool of SpawnManager. The real pieces need the whole
/// match scene (SceneProperties, sounds, missions), so a small piece records its hooks instead.
/// </summary>
public class VeiculoTests : GameTest
{
	public class Probe : Veiculo
	{
		public List<string> Hits = new List<string>();
		public float Difficulty { get { return Dificuldade; } }
		protected override void DestroyWhenReachTop() { Util.SendToPool(gameObject); }
		public override void DestroyByTouch(bool missil) { Hits.Add(missil ? "Missile" : "Touch"); }
		public override void DestroyByPowerFrenzyCat() { Hits.Add("Frenzy"); }
		protected override void DestroyByAtomic() { Hits.Add("Atomic"); }
		protected override void DestroyByLife() { Hits.Add("Life"); }
	}

	SpawnManager spawn;

	public VeiculoTests()
	{
		spawn = new GameObject("SpawnManager").AddComponent<SpawnManager>();
		// Far below the crossing line, so no piece reaches its group's line during a test.
		var cat = new GameObject("Cat");
		cat.transform.position = new Vector3(0f, -100f, 0f);
		cat.AddComponent<Probe>();
		spawn.prefabCat = cat;
	}

	[Fact]
	public void DestruirReachesTheHookOfEachAction()
	{
		var probe = spawn.InstantiateFromPool("Cat").GetComponent<Probe>();
		Engine.Step();
		foreach (Enums.MouseDownAction action in System.Enum.GetValues(typeof(Enums.MouseDownAction)))
		{
			probe.Destruir(action);
		}
		// Sword, cannon and bomb count as taps unless a piece says otherwise.
		Assert.Equal(new[] { "Missile", "Touch", "Atomic", "Life", "Touch", "Touch", "Touch" }, probe.Hits);

		// A pooled piece ignores every hit.
		Util.SendToPool(probe.gameObject);
		probe.Destruir(Enums.MouseDownAction.Touch);
		Assert.Equal(7, probe.Hits.Count);
	}

	[Fact]
	public void APooledVehicleIsReusedWithItsStateReset()
	{
		var first = spawn.InstantiateFromPool("Cat");
		spawn.OnScreen = 1;
		Engine.Step();
		var probe = first.GetComponent<Probe>();
		probe.state = Enums.VeiculoStateType.Parado;
		probe.alreadyCrossLine = true;

		Util.SendToPool(first);
		Assert.False(first.active);
		Assert.Equal(Enums.VeiculoStateType.InPool, probe.state);
		Assert.Equal(0, spawn.OnScreen);

		// The idle copy comes back rising, with the line not crossed and the current difficulty.
		spawn.Dificuldade = 2f;
		Assert.Same(first, spawn.InstantiateFromPool("Cat"));
		Assert.True(first.active);
		Assert.Equal(Enums.VeiculoStateType.Subindo, probe.state);
		Assert.False(probe.alreadyCrossLine);
		Assert.Equal(2f, probe.Difficulty);

		// A copy in play is never handed out twice.
		Assert.NotSame(first, spawn.InstantiateFromPool("Cat"));
		Assert.Equal(2, spawn.pool.Count);
	}
}
