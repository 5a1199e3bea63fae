using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Base of every test: its own PlayerPrefs file and an empty engine (no objects, time 0, no input).
/// </summary>
public abstract class GameTest : IDisposable
{
	readonly string prefs = Path.GetTempFileName();

	protected GameTest()
	{
		Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS", prefs);
		Engine.Reset();
	}

	public virtual void Dispose()
	{
		Engine.Reset();
		File.Delete(prefs);
	}
}
