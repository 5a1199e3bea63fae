using UnityEngine;

public class KeyboardManager : MonoBehaviour
{
	private TouchScreenKeyboard keyboard;
	private string namePlayer;
	
	// Use this for initialization
	void Start()
	{	
		Debug.Log("Android");
		keyboard = TouchScreenKeyboard.Open("");
		// Removes the top layer as soon as this starts.
		MainManager.Instance.RemoveTopLayer();
	}
	
	// Update is called once per frame
	void Update()
	{
		// keyboard is opened in Start, so this block runs once the player closes the keyboard.
		if (keyboard != null && keyboard.done)
		{
			// Names are stored upper-cased.
			namePlayer = keyboard.text.ToUpper();
			keyboard = null;
			
			// Finds the first slot the score strictly beats; a tie does not displace an existing
			// entry.
			for (int i = 0; i < StorageManager.Instance.MaxPositionRanking; i++)
			{
				if (SceneProperties.Instance.amountOfPoints > StorageManager.Instance.GetRankingPoints(i))
				{
					// Shifts lower entries down one place from the bottom up, dropping the last;
					// going top-down would copy one entry into every slot.
					for (int j = StorageManager.Instance.MaxPositionRanking - 1; j > i; j--)
					{
						StorageManager.Instance.SetRankingPoints(j, StorageManager.Instance.GetRankingPoints(j - 1));
						StorageManager.Instance.SetRankingName(j, StorageManager.Instance.GetRankingName(j - 1));
					}
					
					StorageManager.Instance.SetRankingPoints(i, SceneProperties.Instance.amountOfPoints);
					StorageManager.Instance.SetRankingName(i, namePlayer);
					
					// The layer is removed only when the score made the ranking; otherwise it
					// stays.
					MainManager.Instance.RemoveTopLayer();
					break;
				}
			}
		}
	}
}
