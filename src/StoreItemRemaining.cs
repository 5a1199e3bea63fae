/*
 * Shows how many of one consumable store item are left, taking the count from StorageManager for
 * the item chosen in itemType and writing it into the tk2dTextMesh on the same object. The count
 * is written once in Start, and UpdateAmount can be called again to refresh it.
 */
using UnityEngine;

[RequireComponent(typeof(tk2dTextMesh))]
 public class StoreItemRemaining : MonoBehaviour {

	public Enums.StoreItems itemType;

	// Use this for initialization
	void Start () {
		UpdateAmount();
	}

	/// <summary>
	/// Each call looks up the text mesh again and overwrites its text with the stored count for
	/// itemType.
	/// </summary>
	public void UpdateAmount() {
		switch(itemType) {
			case Enums.StoreItems.BetterLuck: {
				GetComponent<tk2dTextMesh>().text = StorageManager.Instance.GetAmountBetterLuck().ToString();
				break;
			}
			case Enums.StoreItems.SlowCoins: {
				GetComponent<tk2dTextMesh>().text = StorageManager.Instance.GetAmountSlowCoins().ToString();
				break;
			}
			case Enums.StoreItems.DoubleCoins: {
				GetComponent<tk2dTextMesh>().text = StorageManager.Instance.GetAmountDoubleCoins().ToString();
				break;
			}
			case Enums.StoreItems.SecondChance: {
				GetComponent<tk2dTextMesh>().text = StorageManager.Instance.GetAmountSecondChance().ToString();
				break;
			}
			case Enums.StoreItems.Atomic: {
				GetComponent<tk2dTextMesh>().text = StorageManager.Instance.GetAmountAtomic().ToString();
				break;
			}
			// Only the five consumable item types have a count, so any other itemType throws
			// instead of leaving stale text.
			default:
				throw new System.Exception(" !!! ERRO !!! StoreItemRemaining - Esse item não é consumível");
		}
		
		// The new text is only applied to the text mesh once Commit runs, so it must follow the
		// switch.
		GetComponent<tk2dTextMesh>().Commit();		
	}
	
}
