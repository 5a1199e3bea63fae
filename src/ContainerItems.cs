/*
 * Scrolls a column of store GUI items up and down by dragging, while still letting each item act
 * as a button. The base class's ray events drive it. A press records the pointer's y and sends
 * MouseDown to the GUI-layer object found by a second raycast. Each held frame moves the container
 * by the pointer's travel from its anchor. A release sends MouseUp only if the container barely
 * moved, and MouseLeave otherwise. DragInertia then keeps it gliding, and VerifyAnchor eases it
 * back inside the limits and stores the resting y as the next anchor.
 */
using UnityEngine;
using System.Collections;

[RequireComponent (typeof(BoxCollider))]
public class ContainerItems : AbstractComponent {

/// <summary>
/// The item container is a peace of the GUI store,
/// where you browse all items simulating a drag
/// </summary>
    
	private const float MAX_RAYCAST_DISTANCE = 50.0f;
	/// <summary>
	/// Distance the forwarded ray's origin is pushed past the container's hit point before the item
	/// raycast; see Initialize.
	/// </summary>
	private const float RAY_OFFSET = 0.01f;
	/// <summary>
	/// One threshold for three jobs: a container move under 0.1 from the anchor still counts as a
	/// tap, inertia stops once the step falls under it, and easing back stops within it of a limit.
	/// </summary>
	private const float MAX_Y_CANCEL = 0.1f;
	
	/// <summary>
	/// Item that got the last forwarded MouseDown; null when none, so each press sends it MouseUp
	/// or MouseLeave at most once.
	/// </summary>
	private GameObject hitObject;
	/// <summary>
	/// anchorPosY is the container's local y when the drag began, set in Start and at the end of
	/// VerifyAnchor; deltaY is the pointer's travel since the press, as initial minus current.
	/// </summary>
	private float anchorPosY, initialMouseY, actualMouseY, deltaY;
	/// <summary>
	/// Scroll limits set in the Inspector; posMaxUp must be the lower y, since inertia runs only
	/// while y lies strictly between posMaxUp and posMaxDown.
	/// </summary>
	public float posMaxUp, posMaxDown;
	private float previousMouseY, previousDeltaY;
	/// <summary>
	/// Pointer step of the latest RayStay (previous minus current y); after release it becomes the
	/// inertia speed.
	/// </summary>
	private float lastDelta;
	private bool isPressed;
	
	/// <summary>
	/// Scales the inertia step (divided by 3) and the easing rate in VerifyAnchor.
	/// </summary>
	private float DRAG_SPEED = 10.0f;
		
	/// <summary>
	/// Subscribes the six handlers to the inherited ray events once, at construction.
	/// </summary>
	public ContainerItems() {
		this.RayUp += new RayEventHandler(ContainerItems_RayUp);
		this.RayDown += new RayEventHandler(ContainerItems_RayDown);
		this.RayStay += new RayEventHandler(ContainerItems_RayStay);		
		this.RayCancel += new RayEventHandler(ContainerItems_RayCancel);
		this.RayLeave += new RayEventHandler(ContainerItems_RayLeave);
		this.RayEnter += new RayEventHandler(ContainerItems_RayEnter);
	}
	
	private void Start () {
		this.anchorPosY = this.gameObject.transform.localPosition.y;
	}
	
	/// <summary>
	/// Starts a press: all pointer trackers take the hit's y, so the first RayStay moves nothing.
	/// e.Hit must have a value, since reading Value on an empty nullable throws.
	/// </summary>
	private void ContainerItems_RayDown(AbstractComponent sender, RayEventArgs e) {
		this.previousMouseY = this.actualMouseY = this.initialMouseY = e.Hit.Value.point.y;
		this.deltaY = 0;
		this.lastDelta = 0;
		
		int layerMask;
		Ray newRay;
		RaycastHit hitInfo;
		
		Initialize(e, out layerMask, out newRay, out hitInfo);
		
		// If a GUI-layer object lies beyond the container's hit point, it becomes the pressed item
		// and is told MouseDown; a missing receiver is not an error.
		if(Physics.Raycast(newRay, out hitInfo, MAX_RAYCAST_DISTANCE, layerMask)) {
			this.hitObject = hitInfo.collider.gameObject;
            this.hitObject.SendMessage("MouseDown", new RayEventArgs(e.SenderLayer, newRay, hitInfo), SendMessageOptions.DontRequireReceiver);
        }
		
		this.isPressed = true;
	}
	
	private void ContainerItems_RayUp(AbstractComponent sender, RayEventArgs e) {
		if (this.hitObject != null) {
			int layerMask;
			Ray newRay;
			RaycastHit hitInfo;
			
			Initialize(e, out layerMask, out newRay, out hitInfo);
			
			// Tap or drag: with the anchor at 2.0 and the container at 2.05, the gap of 0.05 is
			// under 0.1, so the item gets MouseUp as a click; at 2.3 it gets MouseLeave instead.
			if (Mathf.Abs(this.anchorPosY - this.gameObject.transform.localPosition.y) < MAX_Y_CANCEL) {
	            this.hitObject.SendMessage("MouseUp", new RayEventArgs(e.SenderLayer, newRay, hitInfo), SendMessageOptions.DontRequireReceiver);
			} else {
				this.hitObject.SendMessage("MouseLeave", new RayEventArgs(e.SenderLayer, newRay, hitInfo), SendMessageOptions.DontRequireReceiver);
			}
			
			this.hitObject = null;
		}		
		
		this.isPressed = false;
		
		/// <summary>
		/// Drag force after mouse up
		/// </summary>
		StartCoroutine(DragInertia ());
	}
	
	/// <summary>
	/// Runs while the pointer is held: first decides whether the press on the item still stands,
	/// then moves the container.
	/// </summary>
	private void ContainerItems_RayStay(AbstractComponent sender, RayEventArgs e) {
		int layerMask;
		Ray newRay;
		RaycastHit hitInfo;
		
		Initialize(e, out layerMask, out newRay, out hitInfo);
		
		// Once the container is more than 0.1 from its anchor the press has become a scroll, so
		// the item is released with MouseLeave; otherwise it is released only when the forwarded
		// ray hits nothing on the GUI layer.
		if (Mathf.Abs(this.anchorPosY - this.gameObject.transform.localPosition.y) > MAX_Y_CANCEL) {
			if (this.hitObject != null) {
				this.hitObject.SendMessage("MouseLeave", new RayEventArgs(e.SenderLayer, newRay, hitInfo), SendMessageOptions.DontRequireReceiver);
				this.hitObject = null;
			}
		} else {
			if(!Physics.Raycast(newRay, out hitInfo, MAX_RAYCAST_DISTANCE, layerMask)) {
				if (this.hitObject != null) {
					this.hitObject.SendMessage("MouseLeave", new RayEventArgs(e.SenderLayer, newRay, hitInfo), SendMessageOptions.DontRequireReceiver);
					this.hitObject = null;
				}
			}
		}
		
		this.isPressed = true;

		this.actualMouseY = e.Hit.Value.point.y;
		this.deltaY = this.initialMouseY - this.actualMouseY;
		// Positive when the pointer moved down: previous 0.7 and current 0.6 give 0.1, and with an
		// initial y of 0.5, deltaY is -0.1.
		this.lastDelta = this.previousMouseY - this.actualMouseY;
		this.previousMouseY = this.actualMouseY;
		
		// Position is rebuilt from the anchor rather than added to, so it follows the pointer one
		// to one: an anchor of 1.0 and a deltaY of -0.3 put y at 1.3; x and z are kept.
		this.gameObject.transform.localPosition =
			new Vector3(this.gameObject.transform.localPosition.x,
			this.anchorPosY - this.deltaY,
			this.gameObject.transform.localPosition.z);
	}
	
	/// <summary>
	/// Pointer is back over the container: sends MouseDown to any item under it but keeps
	/// initialMouseY, so the drag goes on from the old press point.
	/// </summary>
	private void ContainerItems_RayEnter(AbstractComponent sender, RayEventArgs e) {
		int layerMask;
		Ray newRay;
		RaycastHit hitInfo;
		
		Initialize(e, out layerMask, out newRay, out hitInfo);
		
		if (Physics.Raycast(newRay, out hitInfo, MAX_RAYCAST_DISTANCE, layerMask)) {
			this.hitObject = hitInfo.collider.gameObject;
            this.hitObject.SendMessage("MouseDown", new RayEventArgs(e.SenderLayer, newRay, hitInfo), SendMessageOptions.DontRequireReceiver);
		}	
		
		this.isPressed = true;
	}
	
	/// <summary>
	/// Pointer left: releases the item and ends the press without starting inertia.
	/// </summary>
	private void ContainerItems_RayLeave(AbstractComponent sender, RayEventArgs e) {
		int layerMask;
		Ray newRay;
		RaycastHit hitInfo;
		
		Initialize(e, out layerMask, out newRay, out hitInfo);
		
		if (this.hitObject != null) {
			this.hitObject.SendMessage("MouseLeave", new RayEventArgs(e.SenderLayer, newRay, hitInfo), SendMessageOptions.DontRequireReceiver);
			this.hitObject = null;
		}	
		
		this.isPressed = false;
	}
	
	/// <summary>
	/// Cancelled touch: releases the item like RayLeave, and like RayUp hands the last step to
	/// DragInertia.
	/// </summary>
	private void ContainerItems_RayCancel(AbstractComponent sender, RayEventArgs e) {
		
		int layerMask;
		Ray newRay;
		RaycastHit hitInfo;
		
		Initialize(e, out layerMask, out newRay, out hitInfo);
		
		if (this.hitObject != null) {
			this.hitObject.SendMessage("MouseLeave", new RayEventArgs(e.SenderLayer, newRay, hitInfo), SendMessageOptions.DontRequireReceiver);
			this.hitObject = null;
		}
		
		this.isPressed = false;
		
		/// <summary>
		/// Drag force after touch cancel
		/// </summary>
		StartCoroutine(DragInertia ());
	}
	
	/// <summary>
	/// Eases the container back to a limit it has passed, then stores its y as the new anchor. It
	/// keeps a copy of initialMouseY because RayDown rewrites that field, so a new press stops the
	/// easing at once.
	/// </summary>
	private IEnumerator VerifyAnchor() {
		float initialMouse = this.initialMouseY;
		
		///<summary>Verify if is in the top limit</summary>
		if (this.gameObject.transform.localPosition.y < this.posMaxUp) {
			while (!isApproximately(this.gameObject.transform.localPosition.y, this.posMaxUp, MAX_Y_CANCEL) && initialMouse == this.initialMouseY) {
				yield return null;
				// Each frame closes a DRAG_SPEED*deltaTime share of the gap: with posMaxUp 0, y -1
				// and deltaTime 0.02, y moves up to -0.8, then to -0.64, until it is within 0.1.
				this.gameObject.transform.Translate(Vector3.down*(this.gameObject.transform.localPosition.y - this.posMaxUp)*Time.deltaTime * this.DRAG_SPEED);
			}
		}
		
		///<summary>Verify if is in the bottom limit</summary>
		if (this.gameObject.transform.localPosition.y > this.posMaxDown) {
			while (!isApproximately(this.gameObject.transform.localPosition.y, this.posMaxDown, MAX_Y_CANCEL) && initialMouse == this.initialMouseY) {
				yield return null;
				// Same easing toward posMaxDown; y is above it here, so the step points down.
				this.gameObject.transform.Translate(Vector3.down*(this.gameObject.transform.localPosition.y - this.posMaxDown)*Time.deltaTime * this.DRAG_SPEED);
			}
		}
		// Runs even when no limit was passed, so the next drag starts where inertia stopped.
		this.anchorPosY = this.gameObject.transform.localPosition.y;
	}
	
	/// <summary>
	/// A difference exactly equal to precision counts as not close.
	/// </summary>
	private bool isApproximately(float num1, float num2, float precision) {
		if (Mathf.Abs(num1 - num2) < precision) {
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Builds the ray sent on to items: a mask for the GUI layer, plus the event's ray and hit, or
	/// default ones when these are missing. The origin moves to the hit point, then 0.01 further
	/// along the ray's direction, so the cast starts just past where the container was hit.
	/// </summary>
	private static void Initialize(RayEventArgs e, out int layerMask, out Ray newRay, out RaycastHit hitInfo) {
		layerMask = 1 << LayerMask.NameToLayer("GUI");            		
		newRay = e.InputRay.HasValue ? e.InputRay.Value : new Ray();
		hitInfo = e.Hit.HasValue ? e.Hit.Value : new RaycastHit();
		newRay.origin = hitInfo.point;
		newRay.origin = newRay.GetPoint(RAY_OFFSET);
	}
	
	/// <summary>
	/// Lowers lastDelta by 0.02 each frame: a step of 0.3 lasts about ten frames before it falls
	/// under 0.1. It also stops once y leaves the open range between the limits, and after either
	/// exit it starts VerifyAnchor.
	/// </summary>
	private IEnumerator DragInertia() {
		while (!isApproximately(lastDelta, 0, MAX_Y_CANCEL) && (this.gameObject.transform.localPosition.y > this.posMaxUp && this.gameObject.transform.localPosition.y < this.posMaxDown)) {
			if (lastDelta > 0) {
				lastDelta -= 0.02f;
			} else {
				lastDelta += 0.02f;
			}
			
			// Moves along the container's own down axis, so a positive lastDelta (pointer moving
			// down) keeps it going down, at a third of DRAG_SPEED.
			this.gameObject.transform.Translate(Vector3.down*lastDelta*Time.deltaTime * this.DRAG_SPEED/3);	
			yield return null;
		}
		StartCoroutine(VerifyAnchor());
	}
	
	/// <summary>
	/// Reduce the drag force only if the finger is holding
	/// </summary>
	public void FixedUpdate() {
		// While held, lastDelta goes 0.8, 0.4, 0.2, 0.1, 0.05 over four fixed steps and then stops
		// halving.
		if(this.isPressed) {
			if(!isApproximately(lastDelta, 0, MAX_Y_CANCEL)) {
				lastDelta /= 2.0f;						
			}
		}
	}
}
