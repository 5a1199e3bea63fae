using UnityEngine;

/// <summary>
/// Opens the intro screen when the Intro scene starts; WaitingIntroAnim or its skip button leaves it.
/// </summary>
public class AddIntroLayer : MonoBehaviour
{
	void Start()
	{
		MainManager.Instance.AddLayer(Enums.Layer.Intro);
	}
}
