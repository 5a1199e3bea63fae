/*
 * Builds a GenericReusable around a fresh T from T's parameterless constructor, ignoring any
 * parameter.
 */
using System;

public class GenericReusableFactory<T> : AbstractReusableFactory where T : class, new()
{
	public override IReusable Create(object parameter)
	{
		return Create();
	}

	public GenericReusable<T> Create()
	{
		return new GenericReusable<T>(Activator.CreateInstance<T>());
	}
}
