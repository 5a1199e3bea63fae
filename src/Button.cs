/*
 * Swaps the material color whenever the inherited button state changes, between the color captured
 * at Awake and the Pressed color.
 */
using UnityEngine;

public class Button : AbstractButton
{
	private Color Normal;
	
	public Color Pressed;
	
	public Button()
	{
		ButtonStateChanged += Button_ButtonStateChanged;
	}
	
	#region Unity callbacks
	
	protected virtual void Awake()
	{
		// Captured once here so returning to Normal can restore it.
		Normal = renderer.material.color;
	}
	
	#endregion
	
	#region Button callbacks
	
	private void Button_ButtonStateChanged(AbstractButton sender)
	{
		switch (State)
		{
		case ButtonState.Normal:
			renderer.material.color = Normal;
			break;
			
		case ButtonState.Pressed:
			renderer.material.color = Pressed;
			break;
		}
	}
	
	#endregion
}
