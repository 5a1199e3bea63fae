/*
 * Keeps its object alive across scene loads and exposes the most recent instance through the
 * static Instance. It also carries a coin-shop state field and two ascending step tables.
 */
using UnityEngine;

public class VelderixFlurryManager : MonoBehaviour
{
	public ArmoredGuyCoinShopState ArmoredGuyCoinShopCurrenState = ArmoredGuyCoinShopState.None;

	void Awake()
	{
		// Each Awake overwrites Instance, so the copy that wakes last wins.
		Instance = this;
		DontDestroyOnLoad(this);
	}
	void Start ()
	{
	}

	public enum ArmoredGuyCoinShopState
	{
		None,
		ClickedGameOverArmoredGuy,
		ClickedShopArmoredGuy,
		ClickedGameOverPumpkinZombie
	}
	
	public static VelderixFlurryManager Instance { get; private set; }
	
	/// <summary>
	/// Ten ascending values starting at 0, as is POINTS_STEPS.
	/// </summary>
	public static readonly int[] COINS_STEPS = new int[]
	{
		0,
		50,
		100,
		250,
		500,
		1000,
		2000,
		3000,
		4000,
		5000
	};
	public static readonly int[] POINTS_STEPS = new int[]
	{
		0,
		10000,
		25000,
		50000,
		100000,
		200000,
		300000,
		400000,
		500000,
		1000000
	};
		
	public void FlurryEvent(Enums.FlurryStrings type)
	{
	}

	public void FlurryEventLostAtWave(string wave)
	{
	}

	public void FlurryEventKillerGroup(string group1, string group2)
	{
	}

	public void FlurryEventCoinsPerMatch(int coins)
	{
	}

	public void FlurryEventPointsPerMatch(int points)
	{
	}
	
	private bool Between(int number, int min, int max)
	{
		// Inclusive at both ends: Between(50, 0, 50) returns true.
		if ((number >= min) && (number <= max))
			return (true);
		return (false);
	}
}
