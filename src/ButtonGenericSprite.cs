/*
 * Same forwarding for a Toolkit2DButton: each RayUp reports the public type field to
 * ButtonManager.PressedButton unconditionally.
 */
using UnityEngine;

public class ButtonGenericSprite : Toolkit2DButton
{
    public Enums.ButtonType type;

    public ButtonGenericSprite()
    {
        this.RayUp += new RayEventHandler(ButtonGenericSprite_RayUp);
    }

    void ButtonGenericSprite_RayUp(AbstractComponent sender, RayEventArgs e)
    {
        ButtonManager.Instance.PressedButton(type);
    }
}
