using UnityEngine;

/// <summary>
/// Raised by an <see cref="AbstractButton"/> after its State changed.
/// </summary>
public delegate void ButtonEventHandler(AbstractButton sender);

public enum ButtonState
{
	Normal,
	Pressed
}

/// <summary>
/// Keeps whether the button is held: Pressed on a press, or when the finger slides back on it;
/// Normal on release, leave or cancel. This constructor subscribes before the subclasses' ones, so
/// the state has changed when their own ray handlers run.
/// </summary>
public abstract class AbstractButton : AbstractComponent
{
	public event ButtonEventHandler ButtonStateChanged;
	
	public ButtonState State
	{
		get;
		private set;
	}
	
	public AbstractButton()
	{
		this.RayDown += new RayEventHandler(AbstractButton_Pressed);
		this.RayEnter += new RayEventHandler(AbstractButton_Pressed);
		this.RayUp += new RayEventHandler(AbstractButton_Released);
		this.RayLeave += new RayEventHandler(AbstractButton_Released);
		this.RayCancel += new RayEventHandler(AbstractButton_Released);
	}
	
	#region Ray callbacks
	
	private void AbstractButton_Pressed(AbstractComponent sender, RayEventArgs e)
	{
		ChangeState(ButtonState.Pressed);
	}
	
	private void AbstractButton_Released(AbstractComponent sender, RayEventArgs e)
	{
		ChangeState(ButtonState.Normal);
	}
	
	#endregion
	
	/// <summary>
	/// Raises ButtonStateChanged only when the state really changes.
	/// </summary>
	private void ChangeState(ButtonState state)
	{
		if (State != state)
		{
			State = state;
			if (ButtonStateChanged != null)
			{
				ButtonStateChanged(this);
			}
		}
	}
}
