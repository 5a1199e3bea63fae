/*
 * Forwards every RayUp on this Button to ButtonManager.PressedButton with its type field, without
 * any checks.
 */
using UnityEngine;

public class ButtonGeneric : Button
{
    public Enums.ButtonType type;

    public ButtonGeneric()
    {
        this.RayUp += new RayEventHandler(ButtonGeneric_RayUp);
    }

    void ButtonGeneric_RayUp(AbstractComponent sender, RayEventArgs e)
    {
        ButtonManager.Instance.PressedButton(type);
    }
}
