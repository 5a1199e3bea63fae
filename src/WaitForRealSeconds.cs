using System.Collections;
using UnityEngine;

/// <summary>
/// Yield instruction that waits in real time (Time.realtimeSinceStartup), so it keeps counting
/// while the game is paused with a zero timeScale, where WaitForSeconds would never end. Yielded
/// from a coroutine, it runs as a nested coroutine, checked once a frame.
/// </summary>
public class WaitForRealSeconds : IEnumerator, IYieldInstruction
{
	#region MEMBER VARS
	
	private readonly float mEndTime;
	
	#endregion // MEMBER VARS
	
	#region METHODS
	
	public WaitForRealSeconds(float seconds)
	{
		mEndTime = Time.realtimeSinceStartup + seconds;
	}
	
	public bool MoveNext()
	{
		return !IsFinished;
	}
	
	public void Reset()
	{
	}
	
	#endregion // METHODS
	
	#region PROPERTIES
	
	public object Current
	{
		get { return null; }
	}
	
	public bool IsFinished
	{
		get { return Time.realtimeSinceStartup >= mEndTime; }
	}
	
	#endregion // PROPERTIES
}
