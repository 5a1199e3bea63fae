/*
 * Wraps a value for GenericReusablePool and tracks whether it can be reused. Dispose marks it
 * Available, and Destroy clears Available and raises Destroyed so the pool removes it. A new
 * wrapper starts unavailable, so an item fresh from the factory counts as in use until disposed.
 */
using System;

public class GenericReusable<T> : IDisposable, IReusable where T : class, new()
{
	#region MEMBER VARS

	private bool mAvailable = false;

	#endregion // MEMBER VARS

	#region METHODS

	public GenericReusable(T value)
	{
		Value = value;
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

	public T Value { get; set; }

	public bool Available
	{
		get { return mAvailable; }
		private set { mAvailable = value; }
	}

	#endregion // PROPERTIES

	#region EVENTS

	public event EventHandler<EventArgs> Destroyed;

	#endregion // EVENTS

	#region OPERATORS

	public static explicit operator T(GenericReusable<T> value)
	{
		return value.Value;
	}

	#endregion // OPERATORS
}
