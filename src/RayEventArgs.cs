using UnityEngine;

/// <summary>
/// Represents a <see cref="RayEventHandler"/> event.
/// </summary>
public class RayEventArgs {
	/// <summary>
	/// A shared instance with sender, ray and hit all null. The class has no setters, so this
	/// instance cannot be changed through it.
	/// </summary>
	public static readonly RayEventArgs EMPTY = new RayEventArgs(null, (Ray?) null, (RaycastHit?) null);

	/// <summary>
	/// Gets the source layer of the ray triggering the event.
	/// </summary>
	private PeldadorLayer senderLayer;
	public PeldadorLayer SenderLayer {
		get {
			return senderLayer;
		}
	}

	/// <summary>
	/// Gets the ray that triggered the event.
	/// </summary>
	private Ray? inputRay;
	public Ray? InputRay {
		get {
			return inputRay;
		}
	}
	
	/// <summary>
	/// The raycast hit that generated the event.
	/// </summary>
	private RaycastHit? hit;
	public RaycastHit? Hit {
		get {
			return hit;
		}
	}
	
	/// <summary>
	/// Any of the three values may be null. Callers must check HasValue before reading Ray or Hit.
	/// </summary>
	public RayEventArgs(PeldadorLayer senderLayer, Ray? inputRay, RaycastHit? hit) {
		this.senderLayer = senderLayer;
		this.inputRay = inputRay;
		this.hit = hit;
	}
}
