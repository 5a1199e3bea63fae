/*
 * On spawn, picks the power-up label from SceneProperties flags and destroys its own GameObject
 * after Constantes.TIME_TO_DESTROY_POWER_TEXT seconds of scaled time.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// Texto aparece quando ganha o power-up
/// </summary>
public class TextPower : MonoBehaviour 
{
	void Start () 
	{
		// The flags are checked in this order, so frenzy wins if several are set; with none set,
		// the existing text is kept but still committed.
		if (SceneProperties.Instance.IsPowerCatFrenzyActive)
		{
			this.GetComponent<tk2dTextMesh>().text = Strings.ZOMBIE_FRENZY;
		}
		else if (SceneProperties.Instance.IsPowerGoldenCatActive)
		{
			this.GetComponent<tk2dTextMesh>().text = Strings.GOLDEN_ZOMBIE;
		}
		else if (SceneProperties.Instance.IsPowerSuperMouseActive)
		{
			this.GetComponent<tk2dTextMesh>().text = Strings.SUPER_HUMAN;
		}
		
		this.GetComponent<tk2dTextMesh>().Commit();
		
		base.StartCoroutine(WaitToDestroy());
	}
	
	IEnumerator WaitToDestroy()
	{
		yield return new WaitForSeconds(Constantes.TIME_TO_DESTROY_POWER_TEXT);
		GameObject.Destroy(this.gameObject);
	}	
}
