/*
 * Keeps this sprite's color equal to ScenarioManager's normal background color, setting it at
 * Start and again on every ZombiePumpkinStateChanged event.
 */
using UnityEngine;

public class ChangeBGColor : MonoBehaviour
{
	void Awake()
	{
		StorageManager.ZombiePumpkinStateChanged += new System.Action(StorageManager_ZombiePumpkinStateChanged);
	}

	void StorageManager_ZombiePumpkinStateChanged ()
	{
		ValidateScenarioColor();
	}

	void Start()
	{
		ValidateScenarioColor();
	}


	public void ValidateScenarioColor()
	{
		this.GetComponent<tk2dSprite>().color = ScenarioManager.NormalBackgroundGameColor;
	}

	void OnDestroy()
	{
		// A new delegate still unsubscribes, because delegates compare equal by target and method.
		StorageManager.ZombiePumpkinStateChanged -= new System.Action(StorageManager_ZombiePumpkinStateChanged);
	}
}
