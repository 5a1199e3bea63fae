/*
 * Loads a prefab from Resources by name, instantiates it and renames the clone to that exact name,
 * which drops Unity's "(Clone)" suffix so ReusablePrefabPool's name match works. It then wraps the
 * clone and attaches a ReusableWrapper whose OnDestroy calls the entry's Destroy.
 */
using System;
using UnityEngine;

public class ReusablePrefabFactory : AbstractReusableFactory
{
	#region METHODS

	public override IReusable Create(object parameter)
	{
		// The parameter must be a string; any other type throws InvalidCastException.
		return Create((string) parameter);
	}

	public ReusablePrefab Create(string name)
	{
		GameObject prefab = Resources.Load(name) as GameObject;
		if (prefab == null)
			throw new ArgumentException("Prefab \"" + name + "\" not found in Resources", "name");
		prefab = UnityEngine.Object.Instantiate(prefab) as GameObject;
		if (prefab == null)
			throw new InvalidOperationException("Prefab \"" + name + "\" could not be instantiated");
		prefab.name = name;
		ReusablePrefab result = new ReusablePrefab(prefab);
		ReusableWrapper wrapper = prefab.AddComponent<ReusableWrapper>();
		wrapper.OnDestroyForwarder = result.Destroy;
		return result;
	}

	#endregion // METHODS
}
