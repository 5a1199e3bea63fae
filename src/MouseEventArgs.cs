/*
 * Carries one pointer event: the button, the movement delta and the screen position. They are set
 * once in the constructor and exposed through read-only properties.
 */
using UnityEngine;

public class MouseEventArgs {
	private MouseButtons button;
	private Vector2 delta;
	private Vector2 position;

	public MouseEventArgs (MouseButtons button, Vector2 delta, Vector2 position)
	{
		this.button = button;
		this.delta = delta;
		this.position = position;
	}
	
	public MouseButtons Button {
		get {
			return button;
		}
	}

	public Vector2 Delta {
		get {
			return delta;
		}
	}

	public Vector2 Position {
		get {
			return position;
		}
	}
}
