/*
 * Tints a tk2dTextMesh between its Awake color and Pressed as the button state changes, committing
 * after each change so the mesh picks up the new color.
 */
using UnityEngine;

public class Toolkit2DTextButton : AbstractButton
{
	Color Normal;
	public Color Pressed;
	
	tk2dTextMesh textMeshSprite;

	public Toolkit2DTextButton()
	{
		this.ButtonStateChanged += new ButtonEventHandler(this.Button_ButtonStateChanged);
	}

	protected virtual void Awake()
	{
		textMeshSprite = this.GetComponent<tk2dTextMesh>();
		Normal = textMeshSprite.color;
	}

	private void Button_ButtonStateChanged(AbstractButton sender)
	{
		switch (this.State)
		{
			case ButtonState.Normal:
				textMeshSprite.color = Normal;
				break;
			case ButtonState.Pressed:
				textMeshSprite.color = Pressed;
				break;
		}
		
		textMeshSprite.Commit();
	}	
}
