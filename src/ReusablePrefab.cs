/*
 * Pool entry for an instantiated GameObject. It starts unavailable, and Dispose returns it for
 * reuse. Destroy is called through ReusableWrapper when the GameObject is destroyed; it clears
 * availability and raises Destroyed so the pool drops the entry.
 */
using System;
using UnityEngine;

public class ReusablePrefab : IDisposable, IReusable
{
	#region MEMBER VARS

	public GameObject Value { get; private set; }
	public string Name { get; private set; }
	private bool mAvailable = false;

	#endregion // MEMBER VARS

	#region EVENTS

	public event EventHandler<EventArgs> Destroyed;

	#endregion // EVENTS

	#region METHODS
	
	public ReusablePrefab(GameObject value)
	{
		if (value == null)
			throw new ArgumentNullException("reusable");
		Value = value;
		// The name is captured once at construction and is not updated if the GameObject is
		// renamed.
		Name = value.name;
	}

	public void Dispose()
	{
		Available = true;
	}

	public void Destroy()
	{
		Available = false;
		if (Destroyed != null) 
			Destroyed(this, EventArgs.Empty);
	}

	#endregion // METHODS

	#region PROPERTIES

	public bool Available
	{
		get { return mAvailable; }
		private set { mAvailable = value; }
	}

	#endregion // PROPERTIES

	#region OPERATORS

	public static explicit operator GameObject(ReusablePrefab value)
	{
		return value.Value;
	}

	#endregion // OPERATORS
}
