/*
 * Same forwarding for a Toolkit2DTextButton: each RayUp reports the public type field to
 * ButtonManager.PressedButton unconditionally.
 */
using UnityEngine;

public class ButtonGenericTextMesh : Toolkit2DTextButton
{
    public Enums.ButtonType type;

    public ButtonGenericTextMesh()
    {
        this.RayUp += new RayEventHandler(ButtonGenericTextMesh_RayUp);
    }

    void ButtonGenericTextMesh_RayUp(AbstractComponent sender, RayEventArgs e)
    {
        ButtonManager.Instance.PressedButton(type);
    }
}
