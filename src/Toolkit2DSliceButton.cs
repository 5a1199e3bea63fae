/*
 * Same tinting as the plain sprite button, but on a tk2dSlicedSprite: Pressed while pressed, the
 * color captured in Awake when normal, and unchanged for any other state.
 */
using UnityEngine;

public class Toolkit2DSliceButton : AbstractButton
{
	Color Normal;
	public Color Pressed;

	tk2dSlicedSprite slicedsprite;

	public Toolkit2DSliceButton()
	{
		this.ButtonStateChanged += new ButtonEventHandler(this.Button_ButtonStateChanged);
	}

	protected virtual void Awake()
	{
		slicedsprite = this.gameObject.GetComponent<tk2dSlicedSprite>();
		Normal = slicedsprite.color;
	}

	private void Button_ButtonStateChanged(AbstractButton sender)
	{
		switch (this.State)
		{
			case ButtonState.Normal:
				slicedsprite.color = Normal;
				break;
			case ButtonState.Pressed:
				slicedsprite.color = Pressed;
				break;
		}
	}
}
