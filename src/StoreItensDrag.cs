using UnityEngine;

/// <summary>
/// Despite the X names, all tracking uses the hit point's Y, scrolling the list vertically.
/// </summary>
public class StoreItensDrag : Container {
	
	/// <summary>
	/// LimitUpY and LimitDownY are not applied in the shown code; position follows the drag
	/// unclamped.
	/// </summary>
	public float LimitUpY = 1.07f;
	public float LimitDownY;
	
	private float actualPosY;
	private float initialMouseX;
	private float deltaX;
	
	private bool isDragging;
	
	//-------------------------------------------------------------------------
	void Update() {
		if(isDragging) {
			// Position is rebuilt from the press-time Y plus total drag, so per-frame deltas never
			// accumulate.
			transform.position = new Vector3(transform.position.x, actualPosY + deltaX, transform.position.z);
		}
	}
	
	//-------------------------------------------------------------------------
	public void MouseDown(RayEventArgs args) {
		initialMouseX = args.Hit.Value.point.y;
		deltaX = 0;
		actualPosY = transform.position.y;
		isDragging = true;
	}

	//-------------------------------------------------------------------------
	public void MouseUp(RayEventArgs args) {
		isDragging = false;
		// Keeps the resting Y so the next press continues from where the list stopped.
		actualPosY = transform.position.y;
	}

	//-------------------------------------------------------------------------
	public void MouseStay(RayEventArgs args) {
		deltaX = args.Hit.Value.point.y - initialMouseX;
	}

	//-------------------------------------------------------------------------
	public void MouseLeave(RayEventArgs args) {
		// Leaving or cancelling stops motion but does not record actualPosY; MouseDown re-reads it
		// anyway.
		isDragging = false;
	}

	//-------------------------------------------------------------------------
	public void MouseCancel(RayEventArgs args) {
		isDragging = false;
	}
	
}
