using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

/// <summary>
/// Starts coroutines on a MonoBehaviour and can stop one of them later. Each coroutine runs inside
/// a wrapper that drives the nested enumerators itself, so Stop ends it at once, even in the
/// middle of a nested wait such as WaitForRealSeconds.
/// </summary>
public static class AsyncManager
{
	#region MEMBER VARS
	
	private static readonly ConditionalWeakTable<Coroutine, StoppableRoutine> sRoutines = new ConditionalWeakTable<Coroutine, StoppableRoutine>();
	
	#endregion // MEMBER VARS
	
	#region METHODS
	
	/// <summary>
	/// Runs the coroutine on owner, as owner.StartCoroutine does; it also stops when owner is
	/// deactivated or destroyed.
	/// </summary>
	public static Coroutine Execute(MonoBehaviour owner, Func<IEnumerator> routine)
	{
		StoppableRoutine stoppable = new StoppableRoutine(routine());
		Coroutine coroutine = owner.StartCoroutine(stoppable);
		sRoutines.Add(coroutine, stoppable);
		return coroutine;
	}
	
	/// <summary>
	/// Stops a coroutine started by Execute; nothing after its current yield runs. Stopping one
	/// that has ended does nothing.
	/// </summary>
	public static void Stop(Coroutine coroutine)
	{
		StoppableRoutine stoppable;
		if (coroutine != null && sRoutines.TryGetValue(coroutine, out stoppable))
		{
			stoppable.Stop();
		}
	}
	
	#endregion // METHODS
	
	#region HELPER CLASSES
	
	/// <summary>
	/// Steps the routine and every IEnumerator it yields, innermost first; other yielded values
	/// (null, WaitForSeconds...) go to the engine as they are.
	/// </summary>
	private class StoppableRoutine : IEnumerator
	{
		private readonly Stack<IEnumerator> mStack = new Stack<IEnumerator>();
		private bool mStopped;
		private object mCurrent;
		
		public StoppableRoutine(IEnumerator routine)
		{
			if (routine != null)
				mStack.Push(routine);
		}
		
		public void Stop()
		{
			mStopped = true;
			mStack.Clear();
		}
		
		public object Current
		{
			get { return mCurrent; }
		}
		
		public bool MoveNext()
		{
			while (!mStopped && mStack.Count > 0)
			{
				IEnumerator top = mStack.Peek();
				if (!top.MoveNext())
				{
					mStack.Pop();
					continue;
				}
				
				IEnumerator nested = top.Current as IEnumerator;
				if (nested != null)
				{
					mStack.Push(nested);
					continue;
				}
				
				mCurrent = top.Current;
				return true;
			}
			
			mCurrent = null;
			return false;
		}
		
		public void Reset()
		{
		}
	}
	
	#endregion // HELPER CLASSES
}
