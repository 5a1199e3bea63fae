/*
 * Group is a ScriptableObject that holds a formation's positions, names and required level. Grupo
 * parents spawned vehicles and destroys itself once it has no children.
 */
using System.Collections.Generic;
using UnityEngine;

public class Group : ScriptableObject
{
	public List<Vector3> 	positions;
	public List<string>	 	names;
	public int				RequiredLevel;

	public Group 			(List<Vector3> pos ,List<string> name, int requiredLevel)
	{
		positions     = pos;
		names		  = name;   
		RequiredLevel = requiredLevel;
	}
}

public class Grupo : MonoBehaviour 
{
	protected int 			ChildPosOcupadas;
	public 	  float			DiferencaVelocidade;

	public bool isOnFire = false;

	// Use this for initialization
	void Start () 
	{
		Util.count++;			
	}
	
	void Update()
	{
		if(transform.GetChildCount() < 1)
		{
			Destroy(gameObject);
		}
	}

	public void GetChildCount()
	{
		ChildPosOcupadas = transform.GetChildCount();
	}
	
	/// <summary>
	/// Needs GetChildCount to be called first. When the last counted vehicle crosses, SpawnManager
	/// spawns a new group, passing isOnFire only while the scene is OnFire.
	/// </summary>
	public void veiculo_PassouDaLinha()
	{
		ChildPosOcupadas--;
		
		if(ChildPosOcupadas <= 0)
		{
			if(SceneProperties.Instance.OnFire){
				SpawnManager.Instance.SpawnNewGroup(isOnFire);
			}
			else {
				SpawnManager.Instance.SpawnNewGroup(false);
			}
		}
	}
}
