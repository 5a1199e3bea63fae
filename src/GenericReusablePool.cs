/// <summary>
/// Lazily created pool of GenericReusable&lt;T&gt;. Each closed type T has its own static field, so
/// each T gets a separate pool. IsMatch accepts every item, so Acquire returns the first available
/// wrapper or creates one. Find locates a wrapper by reference to its value.
/// </summary>
public class GenericReusablePool<T> : AbstractReusablePool where T : class, new()
{
	#region MEMBER VARS

	private static GenericReusablePool<T> sInstance = null;

	#endregion // MEMBER VARS

	#region PROPERTIES

	public static GenericReusablePool<T> Instance
	{
		get
		{
			if (GenericReusablePool<T>.sInstance == null)
				GenericReusablePool<T>.sInstance = new GenericReusablePool<T>(new GenericReusableFactory<T>());
			return GenericReusablePool<T>.sInstance;
		}
	}

	#endregion // PROPERTIES

	#region METHODS

	protected GenericReusablePool(AbstractReusableFactory factory)
		: base(factory) {}

	public new GenericReusable<T> Acquire(object parameter)
	{
		// The argument is ignored; null is passed because IsMatch never reads the filter.
		return (GenericReusable<T>) base.Acquire(null);
	}

	public new GenericReusable<T> Acquire()
	{
		return Acquire(null);
	}

	public new GenericReusable<T> Find(T value)
	{
		// Matches by reference, so a distinct but equal object is not found; the result is null
		// when nothing matches.
		return (GenericReusable<T>) base.Find((reusable) => object.ReferenceEquals(((GenericReusable<T>) reusable).Value, value));
	}

	#endregion // METHODS

	#region HELPER METHODS

    protected override bool IsMatch(IReusable reusable, object filter)
    {
		return true;
    }
    
    #endregion // HELPER METHODS
}
