/*
 * Keeps one instance that survives scene loads and sends every coin read and write to
 * StorageManager.Instance, so the stored total is the only coin state.
 */
using UnityEngine;

public class CurrencyManager : MonoBehaviour {
	
	void Awake() 
	{
		Instance = this;
		DontDestroyOnLoad(this);
	}
	
	void Start () 
	{
	}
	
	public static CurrencyManager Instance { get; private set;}
	
	public int GetAmountCoins()
	{
		return StorageManager.Instance.GetAmountCoins();
	}
	
	public void AddCoins(int amount)
	{
		
		StorageManager.Instance.SetAmountCoins(StorageManager.Instance.GetAmountCoins() + amount);
	}
	
	/// <summary>
	/// With 10 coins, an amount of 12 returns false and leaves the total unchanged.
	/// </summary>
	public bool DecCoins(int amount)
	{
		if ((StorageManager.Instance.GetAmountCoins() - amount) >= 0) {
			StorageManager.Instance.SetAmountCoins(StorageManager.Instance.GetAmountCoins() - amount);
			return true;
		} else {
			return false;
		}
	}
	
	public void SetCoins(int amount)
	{
		StorageManager.Instance.SetAmountCoins(amount);
	}
}
