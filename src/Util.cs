using UnityEngine;

/// <summary>
/// State carried between scenes (the chosen game type, the last match's points and coins) and the
/// way back into SpawnManager's pools. A pooled object is only deactivated: SpawnManager reuses an
/// inactive object of its list by the name "prefab(Clone)".
/// </summary>
public static class Util
{
	#region Variaveis
	/// <summary>
	/// NULL until a mode is chosen on the menu.
	/// </summary>
	public static Enums.GameType gameType = Enums.GameType.NULL;
	/// <summary>
	/// Points and coins of the last match, set at game over for the game over screen.
	/// </summary>
	public static int Points;
	public static int Coins;
	public static bool UnlockedHardcoreModeBySkills;
	/// <summary>
	/// Groups started since the program began.
	/// </summary>
	public static int count;
	#endregion

	#region Funções
	public static void AssertTrue(bool condition, string message)
	{
		if(!condition)
		{
			throw new System.Exception("!!! ERRO !!! Assert - " + message);
		}
	}

	/// <summary>
	/// Gives back a piece of SpawnManager.pool (a vehicle or a tutorial trigger). A piece that
	/// leaves before the crossing line still frees its group's slot, so the group can spawn the
	/// next one; it is then taken out of its group and of the cannon's aim list, and no longer
	/// counts as on screen. An object already in the pool is left alone.
	/// </summary>
	public static void SendToPool(GameObject obj)
	{
		if(obj == null || !obj.active)
		{
			return;
		}

		SpawnManager spawnManager = SpawnManager.Instance;

		Veiculo veiculo = obj.GetComponent<Veiculo>();
		if(veiculo != null)
		{
			if(!veiculo.alreadyCrossLine && obj.transform.parent != null && obj.transform.parent.GetComponent<Grupo>() != null)
			{
				veiculo.alreadyCrossLine = true;
				obj.transform.parent.GetComponent<Grupo>().veiculo_PassouDaLinha();
			}
			veiculo.state = Enums.VeiculoStateType.InPool;
		}

		if(spawnManager != null)
		{
			spawnManager.VehiclesToAim.Remove(obj);

			if(spawnManager.pool.Contains(obj))
			{
				spawnManager.OnScreen--;
			}
		}

		VehicleTrigger trigger = obj.GetComponent<VehicleTrigger>();
		if(trigger != null)
		{
			trigger.Disable();
		}
		else
		{
			obj.active = false;
			obj.transform.parent = null;
		}
	}

	/// <summary>
	/// Gives back an effect of SpawnManager.poolObject (explosion, warning, text...), parked out of
	/// sight at POSITION_IN_POOL.
	/// </summary>
	public static void SendObjectToPool(GameObject obj)
	{
		SendToList(obj, SpawnManager.Instance == null ? null : SpawnManager.Instance.poolObject);
	}

	/// <summary>
	/// Gives back a pick-up of SpawnManager.poolItems (coin, heart, Pandora's box). A pick-up made
	/// outside the pool, such as a tutorial heart, joins the pool here.
	/// </summary>
	public static void SendItemToPool(GameObject obj)
	{
		SendToList(obj, SpawnManager.Instance == null ? null : SpawnManager.Instance.poolItems);
	}

	private static void SendToList(GameObject obj, System.Collections.Generic.List<GameObject> list)
	{
		if(obj == null)
		{
			return;
		}

		if(list != null && !list.Contains(obj))
		{
			list.Add(obj);
		}

		obj.transform.parent = null;
		obj.transform.position = Constantes.POSITION_IN_POOL;
		obj.active = false;
	}
	#endregion
}
