/*
 * Component that forwards Unity's OnDestroy to a callback, here a pool entry's Destroy, and throws
 * if none was set.
 */
using System;
using UnityEngine;

public class ReusableWrapper : MonoBehaviour
{
	#region PROPERTIES

	public Action OnDestroyForwarder { get; set; }
		
	#endregion // PROPERTIES

	#region HELPER METHODS

	private void OnDestroy()
	{
		if (OnDestroyForwarder == null)
			throw new InvalidOperationException("OnDestroyForwarder must be non-null");
		OnDestroyForwarder();
	}
	
	#endregion // HELPER METHODS
}
