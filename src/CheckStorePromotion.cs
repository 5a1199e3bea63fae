/*
 * Shows the description for the saved missions level when it is 1 through 16, the range of
 * Constantes.LevelPromotion; otherwise it deactivates this object and its children.
 */
using UnityEngine;

public class CheckStorePromotion : MonoBehaviour
{
	void Start ()
	{
		tk2dTextMesh textMesh = this.GetComponentInChildren<tk2dTextMesh>();

		int LevelPromotion = StorageManager.Instance.GetMissionsLevel();
		if ((LevelPromotion > 0) && (LevelPromotion < 17))
		{
			textMesh.text = Strings.PROMOTION_DESCRIPTION[LevelPromotion];
			textMesh.Commit();
		}
		else
		{
			this.gameObject.SetActiveRecursively(false);
		}
	}
}
