/*
 * Same forwarding for a Toolkit2DSliceButton: each RayUp reports the public type field to
 * ButtonManager.PressedButton unconditionally.
 */
using UnityEngine;

public class ButtonGenericSlicedSprite : Toolkit2DSliceButton
{
    public Enums.ButtonType type;

    public ButtonGenericSlicedSprite()
    {
        this.RayUp += new RayEventHandler(ButtonGenericSlicedSprite_RayUp);
    }

    void ButtonGenericSlicedSprite_RayUp(AbstractComponent sender, RayEventArgs e)
    {
        ButtonManager.Instance.PressedButton(type);
    }
}
