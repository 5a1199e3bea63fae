/*
 * Scrolls the store item list vertically by following the pointer while it is held down. MouseDown
 * records the pointer's starting Y and the list's Y. MouseStay updates the offset from that start,
 * and Update moves the object to the starting Y plus the offset each frame. MouseUp, MouseLeave
 * and MouseCancel stop the drag.
 */
using UnityEngine;

/// <summary>
/// All tracking uses the hit point's Y, scrolling the list vertically.
/// </summary>
public class StoreItensDrag : Container {
	
	public float LimitUpY = 1.07f;
	public float LimitDownY;
	
	private float actualPosY;
	private float initialMouseY;
	private float deltaY;
	
	private bool isDragging;
	
	//-------------------------------------------------------------------------
	void Update() {
		if(isDragging) {
			// The position is rebuilt from the stored start rather than added to, so an offset
			// held across several frames does not build up.
			transform.position = new Vector3(transform.position.x, actualPosY + deltaY, transform.position.z);
		}
	}
	
	//-------------------------------------------------------------------------
	public void MouseDown(RayEventArgs args) {
		initialMouseY = args.Hit.Value.point.y;
		deltaY = 0;
		actualPosY = transform.position.y;
		isDragging = true;
	}

	//-------------------------------------------------------------------------
	public void MouseUp(RayEventArgs args) {
		isDragging = false;
		// The position where the list was released is saved here.
		actualPosY = transform.position.y;
	}

	//-------------------------------------------------------------------------
	public void MouseStay(RayEventArgs args) {
		// With a press at Y 0.5 and the pointer now at 0.8, the offset is 0.3, so the list sits
		// 0.3 above where it was at the press.
		deltaY = args.Hit.Value.point.y - initialMouseY;
	}

	//-------------------------------------------------------------------------
	public void MouseLeave(RayEventArgs args) {
		// Only the drag flag is cleared, because the next MouseDown reads the position again.
		isDragging = false;
	}

	//-------------------------------------------------------------------------
	public void MouseCancel(RayEventArgs args) {
		isDragging = false;
	}
	
}
