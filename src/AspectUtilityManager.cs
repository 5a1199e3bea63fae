using UnityEngine;

/// <summary>
/// Fits the game's design area to the screen. The scenes are laid out for a 320x480 portrait
/// screen seen through an orthographic size of 2.4, a drawing area 3.2 wide and 4.8 high; every
/// layer camera gets the size that keeps that whole area visible on the actual screen.
/// </summary>
public class AspectUtilityManager
{
	#region CONST/STATIC VARS

	private const float DESIGN_WIDTH = 3.2f;
	private const float DESIGN_HEIGHT = 4.8f;

	private static AspectUtilityManager sInstance = null;

	#endregion // CONST/STATIC VARS

	#region PROPERTIES

	public static AspectUtilityManager Instance
	{
		get
		{
			if (sInstance == null)
				sInstance = new AspectUtilityManager();
			return sInstance;
		}
	}

	/// <summary>
	/// Orthographic size (half the visible height) for the screen's aspect. A screen taller than
	/// 2:3 keeps the design width and shows more height (640x1136 gives 2.84); a wider one keeps
	/// the design height (768x1024 gives 2.4) and shows more width.
	/// </summary>
	public float OrthographicSize
	{
		get
		{
			float screenAspect = (float)Screen.width / (float)Screen.height;
			float designAspect = DESIGN_WIDTH / DESIGN_HEIGHT;

			if (screenAspect < designAspect)
				return (DESIGN_WIDTH / screenAspect) / 2f;
			return DESIGN_HEIGHT / 2f;
		}
	}

	#endregion // PROPERTIES
}
