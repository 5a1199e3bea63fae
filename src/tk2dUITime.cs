/*
 * Keeps a UI delta time in static fields, refreshed by one Update call per frame and read through
 * deltaTime.
 */
using UnityEngine;

/// <summary>
/// Returns a delta time based on realtimeSinceStartup if Time.scale is zero.
/// </summary>
public static class tk2dUITime {
	public static void Init() {
		lastRealTime = Time.realtimeSinceStartup;
        _deltaTime = Time.maximumDeltaTime;
	}

	public static void Update() {
		float realTime = Time.realtimeSinceStartup;

		if (Time.timeScale < 0.001f)
        {
            // Real time since the last Update is capped at 1/15 s, so a long gap doesn't produce
            // one huge step.
            _deltaTime = Mathf.Min(1.0f / 15.0f, (float)(realTime - lastRealTime));
		}
        else
        {
            // Dividing undoes the time scale: a timeScale of 0.5 and a deltaTime of 0.01 give
            // 0.02.
            _deltaTime = Time.deltaTime / Time.timeScale;
		}

		lastRealTime = realTime;
	}

	private static double lastRealTime;
    private static float _deltaTime = 1.0f / 60.0f;
    public static float deltaTime
    {
        get { return _deltaTime; }
    }
}
