/*
 * Persistent timer that reports ReadyToShow once more than 40 seconds have passed since the last
 * ResetReadyTimer. The static constructor creates its own GameObject the first time the type is
 * used. The count starts at 39 seconds, so the first ready state arrives about one second after
 * creation.
 */
using UnityEngine;

public class IddictionReadyLoop : MonoBehaviour 
{
	#region CONST/STATIC VARS

	private const float READY_TO_SHOW_AGAIN_TIMER = 40f;

	#endregion // CONST/STATIC VARS

	#region MEMBER VARS

	private float mElapsedReady = READY_TO_SHOW_AGAIN_TIMER - 1f;

	#endregion // MEMBER VARS

	#region PROPERTIES

	public static IddictionReadyLoop Instance { get; private set; }

	public bool ReadyToShow
	{
		get { return mElapsedReady > READY_TO_SHOW_AGAIN_TIMER; }
	}

	#endregion // PROPERTIES

	#region METHODS

	static IddictionReadyLoop()
	{
		Instance = new GameObject("IddictionReadyLoop").AddComponent<IddictionReadyLoop>();
	}

	private void Awake() 
	{
		DontDestroyOnLoad(this);
	}

	private void Update() 
	{
		// Counting stops once ready, so the value stays just over 40 until reset.
		if (!ReadyToShow)
			mElapsedReady += Time.deltaTime;
	}

	public void ResetReadyTimer()
	{
		mElapsedReady = 0;
	}

	#endregion // METHODS
}
