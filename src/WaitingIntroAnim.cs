/*
 * Waits 13 seconds of scaled game time after Start, then sends SceneManager to the main menu
 * scene.
 */
using System.Collections;
using UnityEngine;

public class WaitingIntroAnim : MonoBehaviour
{
	void Start ()
	{
		base.StartCoroutine(Waiting());		
	}
	
	IEnumerator Waiting()
	{		
		yield return new WaitForSeconds(13.0f);
		
		SceneManager.Instance.GoToScene(Enums.Scene.MainMenu);		
	}
}
