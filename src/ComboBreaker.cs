/*
 * Reports a broken streak to SceneProperties at this object's position.
 */
using UnityEngine;

public class ComboBreaker : MonoBehaviour
{
	public void BreakCombo()
	{
		SceneProperties.Instance.OnStreakChanger(false, transform.position);
	}
}
