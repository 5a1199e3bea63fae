/// <summary>
/// Small immutable tuples, named through this class (Tuples.Tuple, Tuples.Create) so they never
/// clash with System.Tuple.
/// </summary>
public static class Tuples
{
	#region TYPES

	/// <summary>
	/// Item1 and Item2 have private setters and are set only in the constructor, so a pair cannot
	/// change once built.
	/// </summary>
	public class Tuple<T1, T2>
	{
		public Tuple(T1 item1, T2 item2)
		{
			Item1 = item1;
			Item2 = item2;
		}

		public T1 Item1 { get; private set; }
		public T2 Item2 { get; private set; }
	}

	/// <summary>
	/// The three-item form carries the (userID, value, date) results of
	/// ILeaderboardFacade.GetScores.
	/// </summary>
	public class Tuple<T1, T2, T3>
	{
		public Tuple(T1 item1, T2 item2, T3 item3)
		{
			Item1 = item1;
			Item2 = item2;
			Item3 = item3;
		}

		public T1 Item1 { get; private set; }
		public T2 Item2 { get; private set; }
		public T3 Item3 { get; private set; }
	}

	#endregion // TYPES

	#region METHODS

	/// <summary>
	/// The type arguments are inferred from the values, so Tuples.Create(3, "a") gives a
	/// Tuple&lt;int, string&gt;.
	/// </summary>
	public static Tuple<T1, T2> Create<T1, T2>(T1 item1, T2 item2)
	{
		return new Tuple<T1, T2>(item1, item2);
	}

	public static Tuple<T1, T2, T3> Create<T1, T2, T3>(T1 item1, T2 item2, T3 item3)
	{
		return new Tuple<T1, T2, T3>(item1, item2, item3);
	}

	#endregion // METHODS
}
