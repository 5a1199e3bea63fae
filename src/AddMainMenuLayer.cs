using UnityEngine;

/// <summary>
/// Opens the main menu when the MainMenu scene starts: nothing else adds its first screen.
/// </summary>
public class AddMainMenuLayer : MonoBehaviour
{
	void Start()
	{
		MainManager.Instance.AddMainMenu();
	}
}
