/// <summary>
/// Saved state of a tutorial message: OPEN (1) while it is still to be shown, CLOSE (0) once seen.
/// </summary>
public abstract class AbstractMessageBoxState
{
	public enum StatusState
	{
		CLOSE = 0,
		OPEN = 1
	}
}
