/*
 * Turns the first touch into mouse-style events through a single static Instance. A second
 * instance throws in Awake, and OnDestroy clears Instance so a new one can register. Only
 * touches[0] is read. Began raises MouseDown with a zero delta, Moved raises MouseDrag with the
 * touch delta, and Ended raises MouseUp. Stationary and Canceled phases raise nothing.
 */
using UnityEngine;

public delegate void MouseEventHandler(object sender, MouseEventArgs e);

public enum MouseButtons {
	Left
}

public class MouseHandler : MonoBehaviour {
	private Vector3 previousMousePosition;
	private Vector3 currentMousePosition;

	public event MouseEventHandler MouseDown;
	public event MouseEventHandler MouseUp;
	public event MouseEventHandler MouseDrag;
	public static MouseHandler Instance {
		get;
		private set;
	}

	void Awake () 
	{
		if (MouseHandler.Instance != null) {
			throw new System.Exception("There must be only one MouseHandler at a time");
		}
		MouseHandler.Instance = this;
	}

	void OnDestroy () 
	{
		MouseHandler.Instance = null;
	}

	void Update () 
	{
		if (Input.touches.Length > 0) {
			Touch myTouch = Input.touches[0];
			if (myTouch.phase == TouchPhase.Began) {
				// Both stored positions are reset to the touch point, so the first Moved frame
				// starts from where the finger landed.
				this.previousMousePosition = (Vector3)myTouch.position;
				this.currentMousePosition = this.previousMousePosition;
				if (this.MouseDown != null) {
					this.MouseDown(this, new MouseEventArgs(MouseButtons.Left, Vector2.zero, this.currentMousePosition));
				}
			} else if (myTouch.phase == TouchPhase.Moved) {
				this.previousMousePosition = this.currentMousePosition;
				this.currentMousePosition = (Vector3)myTouch.position;
				if (this.MouseDrag != null) {
					this.MouseDrag(this, new MouseEventArgs(MouseButtons.Left, myTouch.deltaPosition, currentMousePosition));
				}
			} else if (myTouch.phase == TouchPhase.Ended) {
				if (this.MouseUp != null) {
					// MouseUp reports the position stored at the last Began or Moved frame, not
					// the touch's position in this frame.
					this.MouseUp(this, new MouseEventArgs(MouseButtons.Left, myTouch.deltaPosition, currentMousePosition));
				}
			}
		}
	}
}
