/*
 * A tutorial group whose vehicles can be stopped and restarted by message. Kills reported through
 * DecTrigger restart them all once every counted trigger is used up.
 */
using UnityEngine;

public class GrupoTutorial : Grupo 
{
	private int numberOfTriggers;
	
	// Use this for initialization
	void Start () 
	{
		Transform[] children = GetComponentsInChildren<Transform> ();
		
		// Counts all descendants named as cat, disguised cat, missile or guided missile clones.
		// That count sets how many DecTrigger calls it takes to restart the group.
		foreach (Transform child in children)//conta os possiveis condicionais para o tutorial
		{
			if(child.name == Strings.ObjectNames.CAT_CLONE)//gato
			{
				numberOfTriggers++;
			}
			else if(child.name == Strings.ObjectNames.MISSILE_GUIDED_CLONE)//missile guided
			{
				numberOfTriggers++;
			}
			else if(child.name == Strings.ObjectNames.CAT_DISGUISED_CLONE)//gato
			{
				numberOfTriggers++;
			}
			else if(child.name == Strings.ObjectNames.MISSILE_CLONE)//missile
			{
				numberOfTriggers++;
			}
		}
	}
	
	void Update() 
	{
		if(transform.GetChildCount() < 1)
		{
			Destroy(gameObject);
		}
	}

	public void GetChildcount()
	{
		ChildPosOcupadas = transform.GetChildCount();
	}
	
	public  void StopChildren()
	{
		Transform[] children = GetComponentsInChildren<Transform> ();
		
		foreach (Transform child in children)
		{
			// DontRequireReceiver lets objects without a StopVehicle handler, such as the group
			// itself, ignore the message.
			child.SendMessage("StopVehicle", SendMessageOptions.DontRequireReceiver);
		}
	}	
	
	public void StartChildren()
	{
		Transform[] children = GetComponentsInChildren<Transform> ();
		
		foreach (Transform child in children)
		{
			child.SendMessage("StartVehicle", SendMessageOptions.DontRequireReceiver);
		}
	}

	public void DecTrigger()
	{
		numberOfTriggers--;
		
		if(numberOfTriggers <= 0)
		{
			StartChildren();
		}
	}
}
