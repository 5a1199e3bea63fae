/// <summary>
/// Something a coroutine can wait on: it is done once IsFinished is true.
/// </summary>
public interface IYieldInstruction
{
	bool IsFinished { get; }
}
