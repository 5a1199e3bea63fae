/*
 * Starts two real-time waits while Time.timeScale is 0, stops one halfway, and checks that only
 * the other one completes.
 */
using System;
using System.Collections;
using UnityEngine;
using Xunit;

/// <summary>
/// WaitForRealSeconds run through AsyncManager keeps counting while the game is frozen.
/// </summary>
public class WaitForRealSecondsTests : GameTest
{
	/// <summary>
	/// Empty component that owns both coroutines.
	/// </summary>
	class Owner : MonoBehaviour
	{
	}

	static IEnumerator WaitThen(float seconds, Action then)
	{
		yield return new WaitForRealSeconds(seconds);
		then();
	}

	[Fact]
	public void RealTimeWaitEndsWhileTimeScaleIsZeroUnlessStopped()
	{
		var owner = new GameObject("Owner").AddComponent<Owner>();
		bool done = false, stoppedDone = false;
		Time.timeScale = 0f;
		AsyncManager.Execute(owner, () => WaitThen(1f, () => done = true));
		var stopped = AsyncManager.Execute(owner, () => WaitThen(1f, () => stoppedDone = true));

		Engine.Run(0.5f);
		Assert.False(done);
		AsyncManager.Stop(stopped);
		// 0.5 + 0.6 = 1.1 seconds passes the 1-second wait, even though game time is frozen.
		Engine.Run(0.6f);
		Assert.True(done);
		Assert.False(stoppedDone);
	}
}
