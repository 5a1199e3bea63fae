/*
 * Lazily created pool of prefab instances keyed by resource name. IsMatch compares the
 * GameObject's current name with the filter string. Acquire therefore reuses an available instance
 * of the same prefab, or has the factory load and instantiate a new one.
 */
using UnityEngine;

public class ReusablePrefabPool : AbstractReusablePool
{
	#region MEMBER VARS

	private static ReusablePrefabPool sInstance = null;

	#endregion // MEMBER VARS

	#region PROPERTIES

	public static ReusablePrefabPool Instance
	{
		get
		{
			if (sInstance == null)
				sInstance = new ReusablePrefabPool(new ReusablePrefabFactory());
			return sInstance;
		}
	}
	
	#endregion // PROPERTIES

	#region METHODS

	protected ReusablePrefabPool(AbstractReusableFactory factory)
		: base(factory) {}

	public new ReusablePrefab Acquire(object parameter)
	{
		// A non-string parameter throws InvalidCastException here, before any lookup.
		return (ReusablePrefab) base.Acquire((string) parameter);
	}
	
	#endregion // METHODS

	#region HELPER METHODS

	protected override bool IsMatch(IReusable reusable, object filter)
	{
		string name = (string) filter;
		ReusablePrefab value = (ReusablePrefab) reusable;
		return value.Value.name == name;
	}
	
	#endregion // HELPER METHODS
}
