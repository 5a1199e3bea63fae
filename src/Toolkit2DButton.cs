/*
 * Tints a tk2dSprite with the Pressed color while the button is pressed and back to the color it
 * had at Awake when normal; any other state leaves the color as it is.
 */
using UnityEngine;

public class Toolkit2DButton : AbstractButton
{
	Color Normal;
	public Color Pressed;
	
	tk2dSprite sprite;

	public Toolkit2DButton()
	{
		this.ButtonStateChanged += new ButtonEventHandler(this.Button_ButtonStateChanged);
	}

	protected virtual void Awake()
	{
		sprite = this.gameObject.GetComponent<tk2dSprite>();
		Normal = sprite.color;
	}

	private void Button_ButtonStateChanged(AbstractButton sender)
	{
		switch (this.State)
		{
			case ButtonState.Normal:
				sprite.color = Normal;
				break;
			case ButtonState.Pressed:
				sprite.color = Pressed;
				break;
		}
	}
}
