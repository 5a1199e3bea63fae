using System;
using System.Collections.Generic;

/// <summary>
/// The few sequence helpers the project uses, written for code that does not import System.Linq.
/// Each runs at once except Select and Except, which are lazy as in Linq.
/// </summary>
public static class IEnumerableExtensions
{
	#region METHODS

	public static IEnumerable<TResult> Select<TSource, TResult>(this IEnumerable<TSource> source, Func<TSource, TResult> selector)
	{
		foreach (TSource item in source)
			yield return selector(item);
	}

	public static T[] ToArray<T>(this IEnumerable<T> source)
	{
		return new List<T>(source).ToArray();
	}

	/// <summary>
	/// The only element; throws when the sequence is empty or has more than one.
	/// </summary>
	public static T Single<T>(this IEnumerable<T> source)
	{
		using (IEnumerator<T> e = source.GetEnumerator())
		{
			if (!e.MoveNext())
				throw new InvalidOperationException("Sequence contains no elements");
			T result = e.Current;
			if (e.MoveNext())
				throw new InvalidOperationException("Sequence contains more than one element");
			return result;
		}
	}

	public static int Count<T>(this IEnumerable<T> source)
	{
		int count = 0;
		foreach (T item in source)
			count++;
		return count;
	}

	public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
	{
		foreach (T item in source)
			action(item);
	}

	/// <summary>
	/// True when exactly one element matches; stops at the second match.
	/// </summary>
	public static bool OneAndOnlyOne<T>(this IEnumerable<T> source, Func<T, bool> predicate)
	{
		int matches = 0;
		foreach (T item in source)
		{
			if (predicate(item) && ++matches > 1)
				return false;
		}
		return matches == 1;
	}

	/// <summary>
	/// Every element but those equal to the given one, e.g. all the scripts other than this.
	/// </summary>
	public static IEnumerable<T> Except<T>(this IEnumerable<T> source, T item)
	{
		EqualityComparer<T> comparer = EqualityComparer<T>.Default;
		foreach (T element in source)
		{
			if (!comparer.Equals(element, item))
				yield return element;
		}
	}

	#endregion // METHODS
}
