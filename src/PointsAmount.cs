/*
 * Shows the scene's point total in the attached text mesh once, when the object starts.
 */
using UnityEngine;

public class PointsAmount : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
			
		gameObject.GetComponent<tk2dTextMesh>().text = SceneProperties.Instance.amountOfPoints.ToString();
		gameObject.GetComponent<tk2dTextMesh>().Commit();
		
	}
}
