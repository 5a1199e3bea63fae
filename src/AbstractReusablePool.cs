/*
 * Keeps a growing list of pooled items that a subclass-chosen factory creates. Acquire returns the
 * first available item that the subclass's IsMatch accepts; otherwise it asks the factory for a
 * new item, subscribes to its Destroyed event and adds it to the list. The Destroyed handler is
 * the only place an item leaves the list, so releasing an item only changes its availability.
 */
using System;
using System.Collections.Generic;

public abstract class AbstractReusablePool
{
	#region MEMBER VARS

	private List<IReusable> mPool = new List<IReusable>();
	private AbstractReusableFactory mFactory;

	#endregion // MEMBER VARS

	#region METHODS

	protected AbstractReusablePool(AbstractReusableFactory factory)
	{
		if (factory == null)
			throw new ArgumentNullException("factory");
		mFactory = factory;
	}

	/// <summary>
	/// Returns the first item, in insertion order, that the predicate accepts, whether available or
	/// not, or null when none does.
	/// </summary>
	public IReusable Find(Predicate<IReusable> predicate)
	{
		return mPool.Find(predicate);
	}

	public IReusable Acquire(object filter)
	{
		foreach (IReusable reusable in mPool)
		{
			// Linear scan, so the earliest added matching item wins.
			if (reusable.Available && IsMatch(reusable, filter))
				return reusable;
		}
		IReusable item = mFactory.Create(filter);
		// The handler removes the sender from the list, so a destroyed item is never handed out
		// again.
		item.Destroyed += (sender, e) =>
		{
			IReusable reusable = (IReusable) sender;
			mPool.Remove(reusable);
		};
		mPool.Add(item);
		return item;
	}

	#endregion // METHODS

	#region ABSTRACT METHODS

	protected abstract bool IsMatch(IReusable reusable, object filter);

	#endregion // ABSTRACT METHODS
}
