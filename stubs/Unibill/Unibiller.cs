// Stand-in for Unibill (in-app billing plug-in): ready at once, every purchase answers unpaid (cancelled); see README.
using System;

public enum UnibillState
{
	SUCCESS
}

public class PurchasableItem
{
	internal PurchasableItem(string id)
	{
		Id = id;
	}

	public string Id { get; private set; }
}

public static class Unibiller
{
	public static event Action<UnibillState> onBillerReady;
	public static event Action<PurchasableItem> onPurchaseComplete;
	public static event Action<PurchasableItem> onPurchaseFailed;
	public static event Action<PurchasableItem> onPurchaseCancelled;
	public static event Action<bool> onTransactionsRestored;

	/// <summary>
	/// Test hook, never set by the game or the host: while true, a purchase answers paid
	/// (onPurchaseComplete) instead of cancelled.
	/// </summary>
	public static bool AnswerPaidForTests;

	public static void Initialise()
	{
		if (onBillerReady != null) onBillerReady(UnibillState.SUCCESS);
	}

	public static void initiatePurchase(string purchasableId)
	{
		PurchasableItem item = new PurchasableItem(purchasableId);
		if (AnswerPaidForTests)
		{
			if (onPurchaseComplete != null) onPurchaseComplete(item);
		}
		else
		{
			if (onPurchaseCancelled != null) onPurchaseCancelled(item);
		}
	}

	/// <summary>Nothing was ever bought here, so the restore succeeds restoring nothing.</summary>
	public static void restoreTransactions()
	{
		if (onTransactionsRestored != null) onTransactionsRestored(true);
	}
}
