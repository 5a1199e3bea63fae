/// <summary>
/// Base for factories that build one new pooled item from a caller-supplied parameter.
/// </summary>
public abstract class AbstractReusableFactory
{
	public abstract IReusable Create(object parameter);
}
