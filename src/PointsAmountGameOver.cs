/*
 * Shows the final score. In Hardcore games it then shows a doubling banner for 1.5 seconds and
 * counts up to twice the score in five quick steps.
 */
using UnityEngine;
using System.Collections;
using static Enums;

public class PointsAmountGameOver : MonoBehaviour 
{	
	tk2dTextMesh textMesh;

	// Use this for initialization
	void Start () 
	{
		textMesh = GetComponent<tk2dTextMesh>();
		textMesh.text = Util.Points.ToString();
		textMesh.Commit();
		
		if(Util.gameType == GameType.Hardcore)
		{
			AsyncManager.Execute(this, CalculatePoints);
		}
	}
	
	public IEnumerator CalculatePoints()
	{
		int total = 0;
		textMesh.text = "HARDCORE X2!";
		textMesh.Commit();
		
		yield return new WaitForSeconds(1.5f);
		
		total = Util.Points;
		// The steps use integer division: with 1003 points the step is 200, showing 1203 up to
		// 2003, then the exact 2006.
		int step = Util.Points / 5;
		
		for(var i=0; i < 5; i++)
		{
			textMesh.text = (total + step).ToString();
			textMesh.Commit();
			total += step;
			yield return new WaitForSeconds(0.05f);
		}
		
		textMesh.text = (Util.Points*2).ToString();
		textMesh.Commit();
		
	}
}
